// Stand-in for the ERP platform that hosts this library (context, data entities, operation
// results, resources, cache, worker threads). The real platform cannot be had here; these are
// plain working replacements holding only the members that src/, the example and the tests call.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using Kingdee.BOS.Core.Validation;

namespace Kingdee.BOS
{
    /// <summary>The session of a caller: the data centre it is logged on to.</summary>
    public class Context
    {
        public string DBId { get; set; }
    }

    public enum KDDbType
    {
        udt_inttable
    }

    /// <summary>A named, typed SQL parameter.</summary>
    public class SqlParam
    {
        public SqlParam(string name, KDDbType dbType, object value)
        {
            Name = name;
            DbType = dbType;
            Value = value;
        }

        public string Name { get; private set; }

        public KDDbType DbType { get; private set; }

        public object Value { get; private set; }
    }
}

namespace Kingdee.BOS.Orm.DataEntity
{
    /// <summary>A data entity whose properties are read and written by name.</summary>
    public class DynamicObject
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string name]
        {
            get { return values.TryGetValue(name, out object value) ? value : null; }
            set { values[name] = value; }
        }
    }

    public class DynamicObjectCollection : List<DynamicObject>
    {
    }
}

namespace Kingdee.BOS.Core.Validation
{
    public enum ErrorLevel
    {
        Error
    }

    /// <summary>One validation error: its message, title and level.</summary>
    public class ValidationErrorInfo
    {
        public ValidationErrorInfo(string fieldKey, string pkValue, int dataEntityIndex, int rowIndex, string id, string message, string title, ErrorLevel level)
        {
            Message = message;
            Title = title;
            Level = level;
        }

        public string Message { get; private set; }

        public string Title { get; private set; }

        public ErrorLevel Level { get; private set; }
    }
}

namespace Kingdee.BOS.Core.DynamicForm
{
    public interface IOperationResult
    {
        bool IsSuccess { get; set; }

        List<ValidationErrorInfo> ValidationErrors { get; }
    }

    public class OperationResult : IOperationResult
    {
        public OperationResult()
        {
            IsSuccess = true;
            ValidationErrors = new List<ValidationErrorInfo>();
        }

        public bool IsSuccess { get; set; }

        public List<ValidationErrorInfo> ValidationErrors { get; private set; }
    }

    public enum MessageType
    {
        FatalError = 1
    }

    public class OperateResult
    {
        public MessageType MessageType { get; set; }

        public string Name { get; set; }

        public string Message { get; set; }
    }

    public class OperateResultCollection : List<OperateResult>
    {
    }
}

namespace Kingdee.BOS.Resource
{
    public enum SubSystemType
    {
        FIN,
        GL
    }

    /// <summary>Localised strings: this stand-in has only the default language.</summary>
    public static class ResManager
    {
        public static string LoadKDString(string text, string id, SubSystemType subSystem)
        {
            return text;
        }
    }
}

namespace Kingdee.BOS.Util
{
    /// <summary>A thread-safe in-process cache, kept apart by data centre and module.</summary>
    public static class CacheUtil
    {
        private static readonly ConcurrentDictionary<Tuple<string, string, string>, object> cache = new ConcurrentDictionary<Tuple<string, string, string>, object>();

        public static object GetCache(string dbId, string module, string key)
        {
            return cache.TryGetValue(Tuple.Create(dbId, module, key), out object value) ? value : null;
        }

        public static void SetCache(string dbId, string module, string key, object value)
        {
            cache[Tuple.Create(dbId, module, key)] = value;
        }

        public static void ClearCache(string dbId, string module, string key)
        {
            cache.TryRemove(Tuple.Create(dbId, module, key), out object _);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class HotUpdateAttribute : Attribute
    {
    }
}

namespace Kingdee.BOS.KDThread
{
    public static class MainWorker
    {
        /// <summary>Appends the message of the exception and of each inner exception, one line each.</summary>
        public static void BuildExceptionMessage(Exception ex, StringBuilder sb)
        {
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                sb.AppendLine(e.Message);
            }
        }
    }
}

namespace Kingdee.BOS.Core.NetworkCtrl
{
    public class NetworkCtrlResult
    {
    }
}

namespace Kingdee.BOS.Core.InputOutput
{
    public class InputOutputParameter
    {
    }
}

namespace Kingdee.BOS.Core.Metadata
{
    public class TreeNode
    {
    }
}

namespace Kingdee.BOS.Core.Permission.Objects
{
    public class BaseDataTempTable
    {
    }
}
