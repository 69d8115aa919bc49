/*
 * Loads the rows of each row type on first use and caches them by type, keyed by TemplateId in
 * ascending order. GetTable parses the text file, lets each row map its fields and post-process
 * them, then indexes it; the public methods only read that cache.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 策划表数据：每张表是Resources/Databases下以表名（去掉TableTemplate前缀）命名的文本文件，第一次用到时读取
    /// </summary>
    public class DataManager
    {
        public readonly ConfigManager ConfigManager = new ConfigManager();

        private readonly Dictionary<Type, SortedDictionary<int, ITableTemplateBase>> _tables = new Dictionary<Type, SortedDictionary<int, ITableTemplateBase>>();

        public T GetTableData<T>(int templateId) where T : TableTemplateBase, new()
        {
            // Returns null for an unknown id rather than throwing.
            return GetTable<T>().TryGetValue(templateId, out var row) ? (T)row : null;
        }

        public void TableTemplatesForeach<T>(Action<T> action, Action onFinish = null) where T : TableTemplateBase, new()
        {
            foreach (var row in GetTable<T>().Values)
                action((T)row);
            onFinish?.Invoke();
        }

        public int GetTableRowCount<T>() where T : TableTemplateBase, new()
        {
            return GetTable<T>().Count;
        }

        private SortedDictionary<int, ITableTemplateBase> GetTable<T>() where T : TableTemplateBase, new()
        {
            if (_tables.TryGetValue(typeof(T), out var table))
                return table;
            table = new SortedDictionary<int, ITableTemplateBase>();
            // Example: a type named ItemTableTemplate reads the file Item under
            // DatabasesResourcePath.
            var path = PathUtils.CombinePath(PathUtils.DatabasesResourcePath, typeof(T).Name.Replace("TableTemplate", ""));
            var serializer = new TextTableSerializer(Resources.Load<TextAsset>(path).text);
            for (int line = 0; line < serializer.LineCount; line++)
            {
                var row = new T { LineIndex = line };
                row.MapData(serializer);
                row.PostImportData();
                // Add throws on a duplicate TemplateId; the table is then not cached, so the next
                // call parses the file again.
                table.Add(row.TemplateId, row);
            }
            _tables.Add(typeof(T), table);
            return table;
        }
    }
}
