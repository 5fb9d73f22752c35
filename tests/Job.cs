using System;
using System.Linq;
using Kingdee.BOS;
using Stubs;
using Xunit;

namespace Kingdee.K3.FIN.GL.ServiceHelper.Tests
{
    internal static class Job
    {
        /// <summary>A context logged on to a data centre of its own, so tests can run in parallel.</summary>
        public static Context NewContext()
        {
            return new Context { DBId = Guid.NewGuid().ToString("N") };
        }

        /// <summary>
        /// Calls a helper where the server answers the member of T with answer, and checks that the
        /// member alone received the context and the caller's arguments, that the helper handed back
        /// the answer and that the service was closed.
        /// </summary>
        public static void Check<T>(string member, object answer, Func<Context, object> helper, params object[] args)
        {
            Context ctx = NewContext();
            ApplicationServer.Answer<T>(ctx.DBId, member, _ => answer);

            object result = helper(ctx);

            ApplicationServer.Call call = Assert.Single(ApplicationServer.Log(ctx.DBId));
            Assert.Equal(typeof(T).Name + "." + member, call.Contract + "." + call.Member);
            object[] expected = new object[] { ctx }.Concat(args).ToArray();
            Assert.Equal(expected.Length, call.Args.Length);
            for (int i = 0; i < expected.Length; i++)
            {
                AssertSameValue(expected[i], call.Args[i]);
            }
            AssertSameValue(answer, result);
            Assert.True(call.Closed);
        }

        /// <summary>The same instance, or for a value the same value.</summary>
        public static void AssertSameValue(object expected, object actual)
        {
            if (expected is ValueType)
            {
                Assert.Equal(expected, actual);
            }
            else
            {
                Assert.Same(expected, actual);
            }
        }

        public static void Check<T>(string member, Action<Context> helper, params object[] args)
        {
            Check<T>(member, null, ctx => { helper(ctx); return null; }, args);
        }
    }
}
