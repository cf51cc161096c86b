/* Stand-in for kernel32.dll's CopyFileEx (Windows): a real copy in 64 KB chunks, with the progress
   callback, the cancel flag and the copy flags. A failure leaves its errno, which Mono reads as the
   last error of a SetLastError import. */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <sys/stat.h>
#include <unistd.h>

#define COPY_FILE_FAIL_IF_EXISTS 1
#define PROGRESS_CANCEL 1
#define PROGRESS_STOP 2
#define PROGRESS_QUIET 3
#define CALLBACK_CHUNK_FINISHED 0
#define CALLBACK_STREAM_SWITCH 1

typedef unsigned int (*progress_routine)(int64_t total, int64_t transferred, int64_t stream_size,
    int64_t stream_transferred, unsigned int stream, unsigned int reason, void *source,
    void *destination, void *data);

/* The callback is called as the data stream starts and after each chunk; CANCEL (or *cancel set)
   ends the copy and deletes the destination, STOP ends it and keeps what was copied, QUIET stops
   the calls. COPY_FILE_RESTARTABLE and COPY_FILE_ALLOW_DECRYPTED_DESTINATION change nothing here:
   a stopped copy is always kept and no file is encrypted. */
int CopyFileEx(const char *existing, const char *new_name, progress_routine progress, void *data,
               int *cancel, unsigned int flags)
{
    char buf[65536];
    struct stat st;
    int64_t done = 0;
    unsigned int reason = CALLBACK_STREAM_SWITCH, action = 0;
    int in = open(existing, O_RDONLY), out = -1, err = 0;
    if (in < 0)
        return 0;
    if (fstat(in, &st) < 0 || (out = open(new_name, O_WRONLY | O_CREAT | O_TRUNC
            | (flags & COPY_FILE_FAIL_IF_EXISTS ? O_EXCL : 0), st.st_mode & 0777)) < 0) {
        err = errno;
        close(in);
        errno = err;
        return 0;
    }
    for (ssize_t n = 0;; reason = CALLBACK_CHUNK_FINISHED) {
        if (progress && action != PROGRESS_QUIET)
            action = progress(st.st_size, done, st.st_size, done, 1, reason, NULL, NULL, data);
        if (action == PROGRESS_CANCEL || action == PROGRESS_STOP || (cancel && *cancel)) {
            err = ECANCELED;
            break;
        }
        if ((n = read(in, buf, sizeof buf)) <= 0) {
            err = n < 0 ? errno : 0;
            break;
        }
        for (ssize_t w, off = 0; off < n && !err; off += w)
            if ((w = write(out, buf + off, n - off)) < 0)
                err = errno;
        if (err)
            break;
        done += n;
    }
    close(in);
    if (close(out) < 0 && !err)
        err = errno;
    if (err && action != PROGRESS_STOP)
        unlink(new_name);
    errno = err;
    return !err;
}
int CopyFileExA(const char *, const char *, progress_routine, void *, int *, unsigned int)
    __attribute__((alias("CopyFileEx")));
