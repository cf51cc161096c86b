// Stand-in for the Windows Task Scheduler service, which DorbeVex.Integration.Scheduler talks to
// and which Mono on Linux does not have: each task is an XML file in one folder, listed, saved,
// deleted, and run on demand by starting its program with its parameters.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace TaskScheduler
{
    /// <summary>
    /// A task as the service keeps it.
    /// </summary>
    public class Job
    {
        public string Name;
        public string Creator;
        public string Program;
        public string Parameters;
        /// <summary>Trigger as the caller gave it: its kind, start and a number the kind gives a meaning to.</summary>
        public int TriggerType;
        public DateTime TriggerStart;
        public int TriggerValue;
    }

    /// <summary>
    /// The folder of tasks.
    /// </summary>
    public static class TaskFolder
    {
        static readonly XmlSerializer serializer = new XmlSerializer(typeof(Job));

        /// <summary>Folder of the task files; callers (tests) may point it elsewhere.</summary>
        public static string Path = System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler", "Tasks");

        static string FileOf(string name)
        {
            return System.IO.Path.Combine(Path, name + ".xml");
        }

        public static IEnumerable<Job> List()
        {
            if (!Directory.Exists(Path))
                yield break;
            foreach (string file in Directory.GetFiles(Path, "*.xml"))
                yield return Read(file);
        }

        /// <summary>Returns null when there is no task of that name.</summary>
        public static Job Load(string name)
        {
            return File.Exists(FileOf(name)) ? Read(FileOf(name)) : null;
        }

        /// <summary>Saves the task, replacing one of the same name.</summary>
        public static void Save(Job job)
        {
            Directory.CreateDirectory(Path);
            using (Stream stream = File.Create(FileOf(job.Name)))
                serializer.Serialize(stream, job);
        }

        public static void Delete(string name)
        {
            File.Delete(FileOf(name));
        }

        /// <summary>Starts the saved task's program with its parameters; throws for an unknown task.</summary>
        public static void Run(string name)
        {
            Job job = Read(FileOf(name));
            Process.Start(new ProcessStartInfo(job.Program, job.Parameters) { UseShellExecute = false }).Dispose();
        }

        static Job Read(string file)
        {
            using (Stream stream = File.OpenRead(file))
                return (Job)serializer.Deserialize(stream);
        }
    }
}
