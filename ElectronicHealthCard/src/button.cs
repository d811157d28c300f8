/*
 * Holds a button's type, name and key, each as a public field with a property that reads and
 * writes it.
 */
using System;

namespace ElectronicHealthCard
{
    class button
    {
        /// <summary>
        /// 普通BUTTON类型
        /// </summary>
        public string type;

        /// <summary>
        /// Each property only forwards to the lower-case public field, so both reach the same
        /// value.
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Key值,App商户自定义格式 类型1,2外不需要
        /// </summary>
        public string key;
        public string Key
        {
            get { return key; }
            set { key = value; }
        }
    }
}
