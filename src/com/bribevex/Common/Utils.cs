using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Common
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public static class StringUtils
    {
        public static readonly Color ColorOrange = new Color(1f, 0.5f, 0f, 1f);

        public static string LinkText(params object[] texts)
        {
            return string.Concat(texts);
        }

        public static T ToEnum<T>(string value, T defaultValue) where T : struct
        {
            return Enum.TryParse(value, out T result) ? result : defaultValue;
        }

        public static int ToInt(this string value)
        {
            return int.TryParse(value, out int result) ? result : 0;
        }

        /// <summary>
        /// 把配置文本里的转义换行“\n”换成真正的换行
        /// </summary>
        public static string TransformString(string value)
        {
            return value.Replace("\\n", "\n");
        }
    }

    /// <summary>
    /// 类型工具
    /// </summary>
    public static class TypeUtils
    {
        public static bool IsEnumDefined<T>(T value) where T : Enum
        {
            return Enum.IsDefined(typeof(T), value);
        }

        /// <summary>
        /// 无效的枚举值（int.MinValue，不是任何成员）
        /// </summary>
        public static T GetEnumInvalid<T>() where T : Enum
        {
            return (T)Enum.ToObject(typeof(T), int.MinValue);
        }
    }

    /// <summary>
    /// 容器工具
    /// </summary>
    public static class ContainerUtils
    {
        public static List<T> ToList<T>(T[] array, Func<T, bool> filter)
        {
            var list = new List<T>();
            foreach (var item in array)
            {
                if (filter == null || filter(item))
                    list.Add(item);
            }
            return list;
        }

        public static void Resize<T>(List<T> list, int size, Func<T> creator)
        {
            if (list.Count > size)
                list.RemoveRange(size, list.Count - size);
            while (list.Count < size)
                list.Add(creator());
        }
    }

    /// <summary>
    /// 文件工具
    /// </summary>
    public static class FileUtils
    {
        public static void FileCopy(string sourceFileName, string destFileName)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(destFileName));
            File.Copy(sourceFileName, destFileName, true);
        }

        public static void FileDelete(string path)
        {
            if (File.Exists(path))
                File.Delete(path);
        }
    }

    /// <summary>
    /// Json存取
    /// </summary>
    public static class JsonUtil
    {
        public static object ImportFromJsonContent(string content, Type type)
        {
            return JsonUtility.FromJson(content, type);
        }

        public static string ToJson(object obj)
        {
            return JsonUtility.ToJson(obj);
        }
    }

    /// <summary>
    /// 版本号
    /// </summary>
    public static class Version
    {
        public static string GetAndroidAppVersion()
        {
            return Application.version;
        }
    }

    /// <summary>
    /// 图片工具
    /// </summary>
    public static class ImageHelper
    {
        public static void MakeGrey(this Image image)
        {
            image.color = Color.gray;
        }

        /// <summary>
        /// 用模糊的截屏做背景：只是画面效果，这里不做处理
        /// </summary>
        public static void SetBlurScreenShot(Image image, RectTransform rectTransform)
        {
        }
    }

    /// <summary>
    /// RectTransform工具
    /// </summary>
    public static class RectTransformHelper
    {
        /// <summary>
        /// 子节点从上往下依次排列；onlyActive时跳过隐藏的子节点
        /// </summary>
        public static void SortChildrenPositionVertically(RectTransform content, bool onlyActive)
        {
            float y = 0;
            foreach (Transform child in content)
            {
                if (onlyActive && !child.gameObject.activeSelf)
                    continue;
                var rect = (RectTransform)child;
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x, -y);
                y += rect.sizeDelta.y;
            }
        }
    }
}
