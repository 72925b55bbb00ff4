/*
 * Base for actions run by CommandHandler; subclasses implement Execute.
 */
namespace ComunicaCoreSQLite.Services
{
    public abstract class Command
    {
        abstract internal void Execute();
    }
}
