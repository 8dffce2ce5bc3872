namespace CommText.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// 返回此类使用的缓存 ResourceManager 实例。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("CommText.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 串口关闭时的指示灯。
        /// </summary>
        internal static global::System.Drawing.Bitmap GRAPHITE
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GRAPHITE")));
            }
        }

        /// <summary>
        /// 串口打开时的指示灯。
        /// </summary>
        internal static global::System.Drawing.Bitmap CRIMSON
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CRIMSON")));
            }
        }
    }
}
