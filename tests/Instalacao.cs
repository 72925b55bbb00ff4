/*
 * Sets up one throwaway installation for the whole test run: a temp folder, a Comunica.ini beside
 * the library pointing at it, and a database built from schema.sql. Limpa resets the tables
 * between tests. Parallel runs are disabled because every test class shares this database, the ini
 * file and the main-window singleton.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Comunica.Tests
{
    /// <summary>
    /// One temporary installation for the whole run: Comunica.ini beside the library points
    /// "Caminho Inst" at a new folder holding a database made from the shipped schema.
    /// </summary>
    public static class Instalacao
    {
        public static readonly string Pasta;

        static Instalacao()
        {
            // The "N" format gives 32 hex digits with no hyphens.
            Pasta = Path.Combine(Path.GetTempPath(), "comunica-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Pasta);
            // CodeBase is a file URI; LocalPath turns it into a path whose folder receives the ini
            // file.
            string bin = Path.GetDirectoryName(new Uri(typeof(ComunicaCoreSQLite.Configuracoes).Assembly.CodeBase).LocalPath);
            File.WriteAllText(Path.Combine(bin, "Comunica.ini"), "[Settings]\nCaminho Inst=" + Pasta + "\nVersao=1.0.0\n");
            CriaBanco(Path.Combine(Pasta, "LorvaRen.sqlite"), File.ReadAllText(Path.Combine(Raiz, "ComunicaCoreSQLite", "schema.sql")));
        }

        public static string Raiz
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Climbs from the test output folder to the one holding Comunica.sln, trimming a
                // trailing '/' so that each step drops one folder.
                while (!File.Exists(Path.Combine(dir, "Comunica.sln")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        public static void CriaBanco(string arquivo, string sql)
        {
            // Redirecting input requires UseShellExecute to be false, and the sqlite3 command-line
            // tool must be on PATH.
            var p = Process.Start(new ProcessStartInfo("sqlite3", "\"" + arquivo + "\"") { RedirectStandardInput = true, UseShellExecute = false });
            p.StandardInput.Write(sql);
            // Closing stdin ends sqlite3's input, so it exits and WaitForExit returns.
            p.StandardInput.Close();
            p.WaitForExit();
        }

        /// <summary>Empties the tables between tests.</summary>
        public static void Limpa()
        {
            // Only rows are removed; the schema stays, so each test starts from empty tables.
            ComunicaCoreSQLite.SQLiteHelper.ExecuteNonQuery(ComunicaCoreSQLite.SQLiteHelper.CONN_STRING, System.Data.CommandType.Text, "DELETE FROM log; DELETE FROM destinatario; DELETE FROM login;", null);
        }
    }
}
