/*
 * Checks that LogContext2 forwards messages to its registered ILogger instances. It filters them
 * by level, keeps their order, splits an AggregateException into one error per inner exception and
 * skips a removed logger. The tests wait for delivery with SpinWait rather than assuming it. They
 * also check that a level set just before a message governs it, even when the scheduler runs the
 * newest queued task first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Velnovo.TAS.Logger.Contracts;
using Velnovo.TAS.Logger.Implementation;
using Xunit;

namespace DeviceConfigTool.Tests
{
    public class LogContextTests
    {
        /// <summary>
        /// Records every call as a one-letter prefix for its method plus the text. The two-argument
        /// overloads keep only the message. The queue is concurrent because the tests read it while
        /// the context may still be delivering.
        /// </summary>
        private class RecordingLogger : ILogger
        {
            public readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();
            public LogLevel LogLevel { get; set; }
            public void Error(string msg) { Messages.Enqueue("E:" + msg); }
            public void Error(Exception ex) { Messages.Enqueue("E:" + ex.Message); }
            public void Error(string msg, Exception ex) { Messages.Enqueue("E:" + msg); }
            public void Info(string Message) { Messages.Enqueue("I:" + Message); }
            public void Verbose(string Message) { Messages.Enqueue("V:" + Message); }
            public void Warning(string Message) { Messages.Enqueue("W:" + Message); }
            public void Warning(Exception ex) { Messages.Enqueue("W:" + ex.Message); }
            public void Warning(string msg, Exception ex) { Messages.Enqueue("W:" + msg); }
        }

        /// <summary>
        /// With WARNING only errors and warnings reach the logger, while with VERBOSE all calls do.
        /// The aggregate yields E:b then E:c, in inner-exception order.
        /// </summary>
        [Theory]
        [InlineData(LogLevel.WARNING, "E:a E:b E:c W:w E:end")]
        [InlineData(LogLevel.VERBOSE, "E:a E:b E:c W:w I:i V:v E:end")]
        public void LogContext2PassesMessagesAtOrAboveItsLevelInOrderAndUnwrapsAggregates(LogLevel level, string expected)
        {
            LogContext2 logContext = new LogContext2();
            RecordingLogger logger = new RecordingLogger();
            RecordingLogger removed = new RecordingLogger();
            logContext.registerLogger(logger);
            logContext.registerLogger(removed);
            logContext.removeLogger(removed);
            logContext.LogLevel = level;
            // Waits up to 5000 ms until the new level is reported by both the context and the
            // logger, so the first messages below are filtered with it.
            Assert.True(SpinWait.SpinUntil(() => logContext.LogLevel == level && logger.LogLevel == level, 5000));

            logContext.Error("a");
            logContext.Error(new AggregateException(new Exception("b"), new Exception("c")));
            logContext.Warning("w");
            logContext.Info("i");
            logContext.Verbose("v");
            logContext.Error("end");

            // E:end is logged last, so once it has arrived every earlier message that passes the
            // level is expected to be in the queue too.
            Assert.True(SpinWait.SpinUntil(() => logger.Messages.Contains("E:end"), 5000));
            Assert.Equal(expected, string.Join(" ", logger.Messages));
            Assert.Empty(removed.Messages);
        }

        /// <summary>
        /// Runs the queued tasks newest first, so a message not chained behind a level change runs
        /// before it.
        /// </summary>
        private class NewestFirstScheduler : TaskScheduler
        {
            private readonly Stack<Task> _tasks = new Stack<Task>();
            protected override void QueueTask(Task task) { _tasks.Push(task); }
            /// <summary>
            /// Refusing inline execution means every task goes through QueueTask and runs only when
            /// RunAll pops it.
            /// </summary>
            protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) { return false; }
            protected override IEnumerable<Task> GetScheduledTasks() { return _tasks; }
            /// <summary>
            /// Tasks queued while RunAll is running are pushed and popped in the same loop, so it
            /// returns only once the stack is empty.
            /// </summary>
            public void RunAll() { while (_tasks.Count > 0) TryExecuteTask(_tasks.Pop()); }
        }

        [Fact]
        public void LogContext2FiltersAMessageWithTheLevelSetJustBeforeIt()
        {
            NewestFirstScheduler scheduler = new NewestFirstScheduler();
            RecordingLogger logger = new RecordingLogger();
            Task.Factory.StartNew(() =>
            {
                LogContext2 logContext = new LogContext2();
                logContext.registerLogger(logger);
                logContext.LogLevel = LogLevel.WARNING;
                logContext.Warning("w");
            }, CancellationToken.None, TaskCreationOptions.None, scheduler);
            scheduler.RunAll();

            // The single warning passes the WARNING level that was set on the line before it.
            Assert.Equal("W:w", string.Join(" ", logger.Messages));
        }
    }
}
