// Stand-in for log4j as the Java bridge exposes it: a small logger that writes to standard error.
using System;

namespace org.apache.logging.log4j {
    public static class LogManager {
        public static Logger getLogger(string name) => new Logger(name);
    }

    public class Logger {
        private readonly string name;

        public Logger(string name) {
            this.name = name;
        }

        /// <summary>Debug output is on when the LOG4J_DEBUG environment variable is set.</summary>
        public bool isDebugEnabled() => Environment.GetEnvironmentVariable("LOG4J_DEBUG") != null;

        public void debug(string message) => Write("DEBUG", message, null);

        public void warn(string message) => Write("WARN", message, null);

        public void error(string message, Exception cause) => Write("ERROR", message, cause);

        private void Write(string level, string message, Exception cause) {
            Console.Error.WriteLine($"{level} {name} - {message}{(cause == null ? "" : Environment.NewLine + cause)}");
        }
    }
}
