/*
 * Calls ClosingAccountServiceHelper.ClosingAccount against scripted server answers and reads back
 * the platform cache entry that lists the books being closed. Each test seeds that list, scripts
 * LoadObject or ClosingAccount through ApplicationServer, and then checks the list and the server
 * call log. Together the tests require four things. A book already in the list is refused without
 * a server call. An id is in the list exactly while its server call runs. The id is gone after the
 * call returns or throws. Concurrent callers never run one book twice and never lose another
 * book's mark.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.GL.Contracts;
using Stubs;
using Xunit;

namespace Kingdee.K3.FIN.GL.ServiceHelper.Tests
{
    /// <summary>The duplicate-close guard: a book is marked in the platform cache while it closes.</summary>
    public class ClosingAccountTests
    {
        /// <summary>
        /// Each test instance gets a fresh context, and both the cache entry and the scripted
        /// answers are looked up by its DBId.
        /// </summary>
        private readonly Context ctx = Job.NewContext();

        private static List<long> Marked(Context context)
        {
            // The as cast gives null when the cached entry is not a List<long>, so callers here
            // must seed the list before reading it.
            return CacheUtil.GetCache(context.DBId, "GL", "CurrentClosingBookList") as List<long>;
        }

        [Fact]
        public void ABookThatIsClosingIsRefusedAndKeepsItsMark()
        {
            CacheUtil.SetCache(ctx.DBId, "GL", "CurrentClosingBookList", new List<long> { 7, 8 });
            // The answer builds the number from args[2], so the refusal message reads "BOOK-7"
            // only if the requested book id reaches that slot of the LoadObject call.
            ApplicationServer.Answer<IGLCommonService>(ctx.DBId, "LoadObject", args =>
            {
                DynamicObject book = new DynamicObject();
                book["Number"] = "BOOK-" + args[2];
                return book;
            });

            IOperationResult result = ClosingAccountServiceHelper.ClosingAccount(ctx, 7, new CloseBookCheckParams());

            Assert.False(result.IsSuccess);
            Assert.Contains("BOOK-7", Assert.Single(result.ValidationErrors).Message);
            // A refused close must not reach the closing service at all.
            Assert.DoesNotContain(ApplicationServer.Log(ctx.DBId), call => call.Member == "ClosingAccount");
            // Refusal removes nothing: the earlier mark on 7 and the unrelated 8 both stay, in
            // their order.
            Assert.Equal(new List<long> { 7, 8 }, Marked(ctx));
        }

        [Fact]
        public void ABookIsMarkedOnlyWhileItsCloseRuns()
        {
            CacheUtil.SetCache(ctx.DBId, "GL", "CurrentClosingBookList", new List<long> { 8 });
            OperationResult closed = new OperationResult();
            List<long> markedDuringClose = null;
            ApplicationServer.Answer<IClosingAccountService>(ctx.DBId, "ClosingAccount", args =>
            {
                // Copies the list while the server call is running, because the helper takes 7
                // back out of the same cached list afterwards.
                markedDuringClose = new List<long>(Marked(ctx));
                return closed;
            });

            Assert.Same(closed, ClosingAccountServiceHelper.ClosingAccount(ctx, 7, new CloseBookCheckParams()));
            // 7 is appended after the existing 8 for the duration of the call and removed again
            // once it returns, leaving just 8.
            Assert.Equal(new List<long> { 8, 7 }, markedDuringClose);
            Assert.Equal(new List<long> { 8 }, Marked(ctx));

            // A failing server call must let the exception through unchanged and still clear the
            // mark on 7.
            ApplicationServer.Answer<IClosingAccountService>(ctx.DBId, "ClosingAccount", args => throw new TimeoutException());
            Assert.Throws<TimeoutException>(() => ClosingAccountServiceHelper.ClosingAccount(ctx, 7, new CloseBookCheckParams()));
            Assert.Equal(new List<long> { 8 }, Marked(ctx));
            // Every logged service call, the failed one included, must have been closed.
            Assert.All(ApplicationServer.Log(ctx.DBId), call => Assert.True(call.Closed));
        }

        [Fact]
        public void ConcurrentClosesRunEachBookOnceAndLoseNoMark()
        {
            // Twenty rounds, each with a new context, so every round starts with no cached list
            // and with its own answers and log.
            for (int round = 0; round < 20; round++)
            {
                Context roundCtx = Job.NewContext();
                // Sixteen threads over eight books (i % 8), so each book is asked for twice. Each
                // thread signals exactly once: inside the server call if it won, or after the
                // refusal if it lost. The count therefore reaches zero only when every thread has
                // either entered the server or been refused.
                CountdownEvent started = new CountdownEvent(16);
                ManualResetEventSlim release = new ManualResetEventSlim();
                // The barrier lets all sixteen threads go at once, so the two requests for each
                // book race.
                Barrier barrier = new Barrier(16);
                ApplicationServer.Answer<IGLCommonService>(roundCtx.DBId, "LoadObject", args => new DynamicObject { ["Number"] = "BOOK" });
                ApplicationServer.Answer<IClosingAccountService>(roundCtx.DBId, "ClosingAccount", args =>
                {
                    started.Signal();
                    // Winners wait inside the server call until the marks have been sampled; the
                    // ten-second timeout keeps a broken round from hanging.
                    release.Wait(TimeSpan.FromSeconds(10));
                    return new OperationResult();
                });
                List<Thread> threads = Enumerable.Range(0, 16).Select(i => new Thread(() =>
                {
                    barrier.SignalAndWait();
                    if (!ClosingAccountServiceHelper.ClosingAccount(roundCtx, i % 8, new CloseBookCheckParams()).IsSuccess)
                    {
                        started.Signal();
                    }
                })).ToList();
                threads.ForEach(thread => thread.Start());

                Assert.True(started.Wait(TimeSpan.FromSeconds(10)));
                // Taken while all eight winners are still inside the server, so books 0 to 7 must
                // each appear once and no mark may be lost.
                List<long> marked = new List<long>(Marked(roundCtx));
                release.Set();
                threads.ForEach(thread => thread.Join());

                Assert.Equal(Enumerable.Range(0, 8).Select(i => (long)i), marked.OrderBy(id => id));
                // Exactly one close per book reached the server, and every mark is gone once the
                // winners return.
                Assert.Equal(8, ApplicationServer.Log(roundCtx.DBId).Count(call => call.Member == "ClosingAccount"));
                Assert.Empty(Marked(roundCtx));
            }
        }
    }
}
