// Stand-in for the host's application server, which implements the service contracts and cannot
// be had here. It serves any contract interface through a DispatchProxy: each call is logged in the
// caller's data centre and answered with what the caller of the stand-in (a test, the example) set
// for that contract member, else with the default of the return type. It knows no contract.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Kingdee.BOS;

namespace Stubs
{
    public class ApplicationServer : DispatchProxy, IDisposable
    {
        /// <summary>One call that reached the server; Closed tells whether its service is closed.</summary>
        public class Call
        {
            internal ApplicationServer Service { get; set; }

            public string Contract { get { return Service.contract; } }

            public string Member { get; set; }

            public object[] Args { get; set; }

            public bool Closed { get { return Service.closed; } }
        }

        private static readonly ConcurrentDictionary<string, List<Call>> logs = new ConcurrentDictionary<string, List<Call>>();
        private static readonly ConcurrentDictionary<Tuple<string, string, string>, Func<object[], object>> answers = new ConcurrentDictionary<Tuple<string, string, string>, Func<object[], object>>();

        private string dbId;
        private string contract;
        private volatile bool closed;

        /// <summary>The service T of the data centre that ctx is logged on to.</summary>
        public static T GetService<T>(Context ctx)
        {
            T service = Create<T, ApplicationServer>();
            ApplicationServer server = (ApplicationServer)(object)service;
            server.dbId = ctx.DBId;
            server.contract = typeof(T).Name;
            return service;
        }

        /// <summary>
        /// Sets the answer of a contract member in a data centre: a function of the call's arguments,
        /// which may also set ref arguments in the array or throw.
        /// </summary>
        public static void Answer<T>(string dbId, string member, Func<object[], object> answer)
        {
            answers[Tuple.Create(dbId, typeof(T).Name, member)] = answer;
        }

        /// <summary>The calls made in a data centre, in order.</summary>
        public static List<Call> Log(string dbId)
        {
            List<Call> log = LogOf(dbId);
            lock (log)
            {
                return log.ToList();
            }
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            Call call = new Call { Service = this, Member = targetMethod.Name, Args = (object[])args.Clone() };
            List<Call> log = LogOf(dbId);
            lock (log)
            {
                log.Add(call);
            }
            if (answers.TryGetValue(Tuple.Create(dbId, contract, targetMethod.Name), out Func<object[], object> answer))
            {
                return answer(args);
            }
            Type returnType = targetMethod.ReturnType;
            return returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
        }

        public void Dispose()
        {
            closed = true;
        }

        private static List<Call> LogOf(string dbId)
        {
            return logs.GetOrAdd(dbId, _ => new List<Call>());
        }
    }
}
