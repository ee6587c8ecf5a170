/*
 * Builds drop-down list items from enum members and adds chainable setters for menu items. Each
 * BuildWith clears the list, keeps the members that carry a DispAttribute with IsDisp set, and
 * adds each member paired with its display text. It then returns the list itself, so the build can
 * be chained.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using MileNix.Linq;

namespace MileNix.Windows.Forms
{
  public class DriveSelectionDropDownList : ComboBoxDropDownListBase<DriveSelection, string>
  {
    #region コンストラクタ
    public DriveSelectionDropDownList()
    {
      return;
    }
    #endregion

    #region 公開メソッド
    public DriveSelectionDropDownList BuildWith()
    {
      ((this) as Collections.Generic.CustomList<KeyValuePair<DriveSelection, string>>).Clear();
      // Clearing first means repeated calls rebuild the list rather than appending duplicates. A
      // member with no DispAttribute, or only ones with IsDisp false, is skipped.
      Enum<DriveSelection>.Enumerate()
        .Select(o => new { Member = o, Attribute = o.EnumerateCustomAttributes<DispAttribute>(), })
        .Where(o => o.Attribute.Any(a => a.IsDisp))
        .ForEach(o => this.AddPairItem(o.Member, o.Member.GetDisplayText()));
      return this;
    }
    #endregion
  }

  public static class ExtensionOfToolStripMenuItem
  {
    #region 公開メソッド
    /// <summary>
    /// Returns the same item, so Tag and Text can be set in one chained expression.
    /// </summary>
    public static T SetTagWith<T>(this T source, object value) where T : ToolStripMenuItem
    {
      source.Tag = value;
      return source;
    }

    public static T SetTextWith<T>(this T source, string value) where T : ToolStripMenuItem
    {
      source.Text = value;
      return source;
    }
    #endregion
  }

  public class FASTOperationDropDownList : ComboBoxDropDownListBase<FASTOperation, string>
  {
    #region コンストラクタ
    public FASTOperationDropDownList()
    {
      return;
    }
    #endregion

    #region 公開メソッド
    public FASTOperationDropDownList BuildWith(DeviceType deviceType)
    {
      ((this) as Collections.Generic.CustomList<KeyValuePair<FASTOperation, string>>).Clear();
      // A member must also have a DeviceTypeAttribute whose Devices contains deviceType. Without
      // one it is dropped, and its text is chosen per device.
      Enum<FASTOperation>.Enumerate()
        .Select(o => new { Member = o, Attribute = o.EnumerateCustomAttributes<DispAttribute>(), })
        .Where(o => o.Attribute.Any(a => a.IsDisp))
        .Select(o => new { Member = o.Member, Attribute = o.Member.EnumerateCustomAttributes<DeviceTypeAttribute>(), })
        .Where(o => o.Attribute.Any(a => ((IEnumerable<DeviceType>)a.Devices).Contains(deviceType)))
        .ForEach(o => this.AddPairItem(o.Member, o.Member.GetDisplayText(deviceType)));
      return this;
    }
    #endregion
  }
}
