/*
 * Logging contract: a plain message overload plus template overloads taking one to three fixed
 * arguments or a params array.
 */
namespace FluentAPI.Logger
{
    public interface ILogger
    {
        void Log(string message);

        void Log(string format, object arg0);

        void Log(string format, object arg0, string arg1);

        void Log(string format, object arg0, string arg1, string arg2);

        void Log(string format, params object[] args);
    }
}
