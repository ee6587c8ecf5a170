namespace MileNix
{
    /// <summary>
    /// ATPoint の拡張クラスです。
    /// </summary>
    public static class ExtensionOfATPoint
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this ATPoint source )
        {
            // The member name is the resource key, so a rename needs its resource renamed.
            var s = MileNix.Properties.ATPoint.ResourceManager.GetString( source.ToString() );
            // An empty or missing entry shows the member name.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this ATPoint source )
        {
            // The underlying number passes through unchanged.
            return ( int ) source;
        }
        /// <summary>
        /// ATPoint 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static ATPoint ToATPoint( this int source )
        {
            // No range check is made on the incoming number.
            return ( ATPoint ) source;
        }
    }
}
