using System;

namespace MileNix
{
    /// <summary>
    /// 初期ファイルを読み込むパターン番号を表します。
    /// </summary>
    public static class DeviceSection
    {
        /// <summary>
        /// 初期パターンファイルの読み込み先 (パターン 1) です。
        /// </summary>
        public const Int32 Step1 = 1;
    }
}
