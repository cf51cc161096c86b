/*
 * Compresses one source file into a target file and re-raises the wrapper's progress reports as
 * this object's own events. Start runs synchronously: it raises Starting, listens to the wrapper's
 * Progress only during the CompressFile call, then detaches and raises Finished.
 */
using System;

namespace DorbeVex.Integration.Ace
{
    public class CompressProcess
    {
        private string _initialFile;
        private string _finalFile;
        private AceWrapper _ace;

        public event ProgressEventHandler Progress;
        public event EventHandler Starting;
        public event EventHandler Finished;

        protected void OnProgress(UInt64 progressSize, UInt64 totalSize)
        {
            if (Progress != null)
            {
                Progress(this, new ProgressEventArgs(progressSize, totalSize));
            }
        }

        protected void OnStarting()
        {
            if (Starting != null)
            {
                Starting(this, EventArgs.Empty);
            }
        }

        protected void OnFinished()
        {
            if (Finished != null)
            {
                Finished(this, EventArgs.Empty);
            }
        }

        public CompressProcess(string initialFile, string finalFile)
        {
            _initialFile = initialFile;
            _finalFile = finalFile;
            _ace = new AceWrapper();            
        }

        public void Start()
        {
            OnStarting();
            _ace.Progress += new ProgressEventHandler(_ace_Progress);
            // Blocks until compression returns; if it throws, the handler stays attached and
            // Finished is not raised.
            _ace.CompressFile(_initialFile, _finalFile);
            _ace.Progress -= new ProgressEventHandler(_ace_Progress);
            OnFinished();
        }

        private void _ace_Progress(object sender, ProgressEventArgs args)
        {
            OnProgress(args.ProgressSize, args.TotalSize);
        }
    }
}
