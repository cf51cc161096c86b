/* Stand-in wiring for sosuploadagent.exe (see Program.cs). Mono names a managed process after
   its runtime (mono-sgen), so the client, which looks for a running process named sosuploadagent
   (ProcessManager.IsSOSUARunning, EvriTro's ValsafenUploadAgentIsRuning), would never see the
   agent. This native sosuploadagent.exe runs the managed agent, UploadAgent.exe beside it, under
   mono with its own arguments, waits for it and ends with its exit code. */
#include <libgen.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    char self[PATH_MAX], agent[PATH_MAX + 32];
    ssize_t n = readlink("/proc/self/exe", self, sizeof self - 1);
    if (n < 0)
        return 2;
    self[n] = 0;
    snprintf(agent, sizeof agent, "%s/UploadAgent.exe", dirname(self));
    char **args = calloc(argc + 2, sizeof *args);
    args[0] = "mono";
    args[1] = agent;
    memcpy(args + 2, argv + 1, (argc - 1) * sizeof *args);
    pid_t pid = fork();
    if (pid == 0) {
        execvp("mono", args);
        _exit(127);
    }
    int status;
    if (pid < 0 || waitpid(pid, &status, 0) < 0)
        return 2;
    return WIFEXITED(status) ? WEXITSTATUS(status) : 1;
}
