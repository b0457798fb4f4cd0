/*
 * Wraps log4net so that each file name keeps one logger in a dictionary. Init builds a dedicated
 * repository with a rolling file appender for a name. The Write methods look the logger up by that
 * same name, with dots replaced by underscores. A name never passed to Init gets a logger from
 * log4net's default repository instead of its own file.
 */
using System.Collections.Generic;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Filter;
using log4net.Layout;
using log4net.Repository;

namespace BradeRia.Models
{
    public class LogHelper
    {
        private Dictionary<string, ILog> logDic = new();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="filesavepath">文件保存路径</param>
        /// <param name="filename">生成日志文件名</param>
        /// <param name="logsuffix">日志文件名后缀</param>
        public void Init(string filesavepath, string filename, string logsuffix = ".log")
        {
            if (string.IsNullOrEmpty(filesavepath))
            {
                filesavepath = "Logs";
            }

            if (string.IsNullOrEmpty(filename))
            {
                filename = "Default";
            }

            // Dots become underscores, so "app.v2" and "app_v2" map to one key. An existing key
            // skips creation, so a repeated Init for a name does nothing.
            if (!logDic.ContainsKey(filename.Replace(".", "_")))
            {
                CreateLoggerInstance(filesavepath, filename.Replace(".", "_"), logsuffix);
            }
        }

        private ILog CreateLoggerInstance(string filesavepath, string filename, string logsuffix)
        {
            // Each entry is the message followed by a newline, with no timestamp or level.
            var patternLayout = new PatternLayout("%message% %newline");
            var filter = new LevelMatchFilter { LevelToMatch = Level.All };
            filter.ActivateOptions();
            // AppendToFile false overwrites the file each time the appender is activated, and
            // MinimalLock holds the file only while writing.
            var roller = new RollingFileAppender
            {
                File = Path.Combine(filesavepath, filename + logsuffix),
                ImmediateFlush = true,
                AppendToFile = false,
                RollingStyle = RollingFileAppender.RollingMode.Composite,
                PreserveLogFileNameExtension = false,
                LockingModel = new FileAppender.MinimalLock(),
                Name = filename + "_Appender"
            };
            roller.AddFilter(filter);
            roller.Layout = patternLayout;
            roller.ActivateOptions();
            //参数选填
            roller.MaximumFileSize = "10MB"; //最大文件大小
            roller.MaxSizeRollBackups = 0; //最多保存文件个数
            roller.StaticLogFileName = true;

            //获取 或创建日志存储库
            var reponame = filename + "_Repository";
            // CreateRepository is called once per name in this instance because Init checks logDic
            // first.
            var repository = LoggerManager.CreateRepository(reponame);
            BasicConfigurator.Configure(repository, roller);
            // The logger is taken from the new repository so that its output reaches this
            // appender.
            var logger = LogManager.GetLogger(reponame, filename);
            logDic.Add(filename, logger);
            return logger;
        }

        /// <summary>
        /// Returns the cached logger and adds unknown names from the default repository. Any
        /// exception instead yields a logger named "Default" from the default repository, which is
        /// separate from the "Default_Repository" that Init builds for that name.
        /// </summary>
        private ILog GetLog(string name)
        {
            try
            {
                if (logDic == null)
                {
                    logDic = new Dictionary<string, ILog>();
                }
                // The lock is static and shared by every LogHelper; it guards only this
                // check-and-add, and the add in CreateLoggerInstance runs outside it.
                lock ( _lock)
                {

                    if (!logDic.ContainsKey(name))
                    {
                        logDic.Add(name, LogManager.GetLogger(name));
                    }
                }
                return logDic[name];
            }
            catch
            {
                return LogManager.GetLogger("Default");
            }
        }

        private static readonly object _lock = new();

        /// <summary>
        /// filename must match the name given to Init (dots are converted the same way); a null
        /// filename throws here, before GetLog's catch is reached.
        /// </summary>
        public void WriteDebug(string filename, string text)
        {
            var log = GetLog(filename.Replace(".", "_"));
            if (log == null) return;
            log.Debug(text);
        }

        public void WriteError(string filename, System.Exception ex)
        {
            var log = GetLog(filename.Replace(".", "_"));
            if (log == null) return;
            log.Error(ex);
        }

        public void WriteInfo(string filename, string text)
        {
            var log = GetLog(filename.Replace(".", "_"));
            if (log == null) return;
            log.Info(text);
        }

        public void WriteWarn(string filename, string text)
        {
            var log = GetLog(filename.Replace(".", "_"));
            if (log == null) return;
            log.Warn(text);
        }
    }
}
