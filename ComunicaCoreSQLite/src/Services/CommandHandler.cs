/*
 * Runs a given Command by calling its Execute directly.
 */
namespace ComunicaCoreSQLite.Services
{
    public class CommandHandler
    {
        public void Run(Command command)
        {
            command.Execute();
        }
    }
}
