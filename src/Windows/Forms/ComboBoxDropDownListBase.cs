using System.Collections.Generic;
using System.Windows.Forms;
using MileNix.Collections.Generic;

namespace MileNix.Windows.Forms
{
    /// <summary>
    /// キーと表示テキストの組を保持する、ドロップダウンリストの項目の基底クラスです。
    /// </summary>
    /// <typeparam name="TKey">キー (<see cref="ComboBox.SelectedValue"/> になる値) の型</typeparam>
    /// <typeparam name="TValue">表示テキストの型</typeparam>
    public abstract class ComboBoxDropDownListBase<TKey, TValue> : CustomList<KeyValuePair<TKey, TValue>>
    {
        /// <summary>
        /// キーと表示テキストの組を追加します。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="value">表示テキスト</param>
        public void AddPairItem(TKey key, TValue value)
        {
            Add(new KeyValuePair<TKey, TValue>(key, value));
        }

        /// <summary>
        /// コンボボックスに項目を割り当てます。Value を表示し、Key を SelectedValue にします。
        /// </summary>
        /// <param name="comboBox">割り当て先のコンボボックス</param>
        public void Attach(ComboBox comboBox)
        {
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.DataSource = this;
        }
    }
}
