// Stand-in for the Windows Task Scheduler library (TaskScheduler.dll) that Comunica calls to run
// CydaVio.exe unattended. These machines have no Windows task scheduler, so each task is kept as a
// "<name>.job" text file (one "Name=value" line per property, one "Daily=HH:mm" line per daily
// trigger) in the folder named by the COMUNICA_TAREFAS environment variable or, when it is unset,
// in a "Tarefas" folder beside this assembly. Nothing here runs the tasks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TaskScheduler
{
    public class ScheduledTasks
    {
        internal static string Pasta()
        {
            string pasta = Environment.GetEnvironmentVariable("COMUNICA_TAREFAS");
            if (string.IsNullOrEmpty(pasta))
                pasta = Path.Combine(Path.GetDirectoryName(typeof(ScheduledTasks).Assembly.Location), "Tarefas");
            return pasta;
        }

        /// <summary>Names of the stored tasks, with the ".job" extension ("Auto Comunica.job").</summary>
        public string[] GetTaskNames()
        {
            if (!Directory.Exists(Pasta()))
                return new string[0];
            return Directory.GetFiles(Pasta(), "*.job").Select(Path.GetFileName).ToArray();
        }

        /// <summary>A new task; it is stored only by Save.</summary>
        public Task CreateTask(string name)
        {
            return new Task(name);
        }

        /// <summary>The stored task of that name (without ".job"), or null when there is none.</summary>
        public Task OpenTask(string name)
        {
            Task task = new Task(name);
            if (!File.Exists(task.Arquivo))
                return null;
            foreach (string linha in File.ReadAllLines(task.Arquivo))
            {
                int i = linha.IndexOf('=');
                string nome = linha.Substring(0, i), valor = linha.Substring(i + 1);
                switch (nome)
                {
                    case "ApplicationName": task.ApplicationName = valor; break;
                    case "WorkingDirectory": task.WorkingDirectory = valor; break;
                    case "Comment": task.Comment = valor; break;
                    case "Creator": task.Creator = valor; break;
                    case "Daily":
                        task.Triggers.Add(new DailyTrigger(short.Parse(valor.Substring(0, 2)), short.Parse(valor.Substring(3, 2))));
                        break;
                }
            }
            return task;
        }
    }

    public class Task
    {
        internal Task(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public string ApplicationName { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";
        public string Comment { get; set; } = "";
        public string Creator { get; set; } = "";
        public List<DailyTrigger> Triggers { get; } = new List<DailyTrigger>();

        internal string Arquivo
        {
            get { return Path.Combine(ScheduledTasks.Pasta(), Name + ".job"); }
        }

        /// <summary>Writes the task file, replacing a stored task of the same name.</summary>
        public void Save()
        {
            Directory.CreateDirectory(ScheduledTasks.Pasta());
            var linhas = new List<string> { "ApplicationName=" + ApplicationName, "WorkingDirectory=" + WorkingDirectory, "Comment=" + Comment, "Creator=" + Creator };
            linhas.AddRange(Triggers.Select(t => "Daily=" + t.StartHour.ToString("00") + ":" + t.StartMinute.ToString("00")));
            File.WriteAllLines(Arquivo, linhas);
        }
    }

    /// <summary>Runs the task every day at StartHour:StartMinute.</summary>
    public class DailyTrigger
    {
        public DailyTrigger(short hour, short minutes)
        {
            StartHour = hour;
            StartMinute = minutes;
        }

        public short StartHour { get; set; }
        public short StartMinute { get; set; }
    }
}
