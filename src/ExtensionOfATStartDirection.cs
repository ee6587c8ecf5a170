namespace MileNix
{
    /// <summary>
    /// ATStartDirection の拡張クラスです。
    /// </summary>
    public static class ExtensionOfATStartDirection
    {
        /// <summary>
        /// リソースから表示テキストを取得します。
        /// </summary>
        /// <param name="source">表示テキストを取得する対象の値</param>
        public static string GetDisplayText( this ATStartDirection source )
        {
            // The member name is the resource key for the label.
            var s = MileNix.Properties.ATStartDirection.ResourceManager.GetString( source.ToString() );
            // Missing text falls back to the member name.
            return ( string.IsNullOrEmpty( s ) ) ? source.ToString() : s;
        }
        /// <summary>
        /// 32 ビット符号付き整数に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static int ToInt32( this ATStartDirection source )
        {
            // The number is stored as is, so member numbers must stay fixed.
            return ( int ) source;
        }
        /// <summary>
        /// ATStartDirection 値に変換します。
        /// </summary>
        /// <param name="source">変換元の値</param>
        public static ATStartDirection ToATStartDirection( this int source )
        {
            // Any int is accepted as is.
            return ( ATStartDirection ) source;
        }
    }
}
