/*
 * Gives each report one integer that serves as its preview tab index, and for pattern reports also
 * as the pattern number, and ties each member to a workbook name through ReportFile. The tab run
 * has no gap: Control is 0, then Pattern001 to Pattern200 take 1 to 200, so a tab index or pattern
 * number n from 1 to 200 casts straight to its report. Each workbook name is the member name plus
 * .xlsx, except NONE, whose file is None.xlsx. Enum.GetValues orders values by their unsigned
 * bits, so NONE at -1 comes last, after PatternList.
 */
namespace MileNix.Drawing.Print
{
    /// <summary>
    /// 帳票の種類です。値はプレビューのタブ番号で、パターン帳票ではパターン番号(1～200)でもあります。
    /// NONE and PatternList stay out of the 0..200 run, so they never shift a tab index.
    /// </summary>
    public enum ReportID
    {
        /// <summary>
        /// 制御定数帳票
        /// </summary>
        [ReportFile("Control.xlsx")]
        Control = 0,
        /// <summary>
        /// Pattern 1 and tab 1, the tab right after Control; (ReportID)1 gives this member.
        /// </summary>
        [ReportFile("Pattern001.xlsx")]
        Pattern001 = 1,
        [ReportFile("Pattern002.xlsx")]
        Pattern002 = 2,
        [ReportFile("Pattern003.xlsx")]
        Pattern003 = 3,
        [ReportFile("Pattern004.xlsx")]
        Pattern004 = 4,
        [ReportFile("Pattern005.xlsx")]
        Pattern005 = 5,
        [ReportFile("Pattern006.xlsx")]
        Pattern006 = 6,
        [ReportFile("Pattern007.xlsx")]
        Pattern007 = 7,
        [ReportFile("Pattern008.xlsx")]
        Pattern008 = 8,
        /// <summary>
        /// Names pad the pattern number to three digits, so pattern 9 reads Pattern009 in both the
        /// member and its file name.
        /// </summary>
        [ReportFile("Pattern009.xlsx")]
        Pattern009 = 9,
        /// <summary>
        /// First two-digit pattern, where the padding drops to one zero, giving Pattern010 for
        /// value 10.
        /// </summary>
        [ReportFile("Pattern010.xlsx")]
        Pattern010 = 10,
        [ReportFile("Pattern011.xlsx")]
        Pattern011 = 11,
        [ReportFile("Pattern012.xlsx")]
        Pattern012 = 12,
        [ReportFile("Pattern013.xlsx")]
        Pattern013 = 13,
        [ReportFile("Pattern014.xlsx")]
        Pattern014 = 14,
        [ReportFile("Pattern015.xlsx")]
        Pattern015 = 15,
        [ReportFile("Pattern016.xlsx")]
        Pattern016 = 16,
        [ReportFile("Pattern017.xlsx")]
        Pattern017 = 17,
        [ReportFile("Pattern018.xlsx")]
        Pattern018 = 18,
        [ReportFile("Pattern019.xlsx")]
        Pattern019 = 19,
        [ReportFile("Pattern020.xlsx")]
        Pattern020 = 20,
        [ReportFile("Pattern021.xlsx")]
        Pattern021 = 21,
        [ReportFile("Pattern022.xlsx")]
        Pattern022 = 22,
        [ReportFile("Pattern023.xlsx")]
        Pattern023 = 23,
        [ReportFile("Pattern024.xlsx")]
        Pattern024 = 24,
        [ReportFile("Pattern025.xlsx")]
        Pattern025 = 25,
        [ReportFile("Pattern026.xlsx")]
        Pattern026 = 26,
        [ReportFile("Pattern027.xlsx")]
        Pattern027 = 27,
        [ReportFile("Pattern028.xlsx")]
        Pattern028 = 28,
        [ReportFile("Pattern029.xlsx")]
        Pattern029 = 29,
        [ReportFile("Pattern030.xlsx")]
        Pattern030 = 30,
        [ReportFile("Pattern031.xlsx")]
        Pattern031 = 31,
        [ReportFile("Pattern032.xlsx")]
        Pattern032 = 32,
        [ReportFile("Pattern033.xlsx")]
        Pattern033 = 33,
        [ReportFile("Pattern034.xlsx")]
        Pattern034 = 34,
        [ReportFile("Pattern035.xlsx")]
        Pattern035 = 35,
        [ReportFile("Pattern036.xlsx")]
        Pattern036 = 36,
        [ReportFile("Pattern037.xlsx")]
        Pattern037 = 37,
        [ReportFile("Pattern038.xlsx")]
        Pattern038 = 38,
        [ReportFile("Pattern039.xlsx")]
        Pattern039 = 39,
        [ReportFile("Pattern040.xlsx")]
        Pattern040 = 40,
        [ReportFile("Pattern041.xlsx")]
        Pattern041 = 41,
        [ReportFile("Pattern042.xlsx")]
        Pattern042 = 42,
        [ReportFile("Pattern043.xlsx")]
        Pattern043 = 43,
        [ReportFile("Pattern044.xlsx")]
        Pattern044 = 44,
        [ReportFile("Pattern045.xlsx")]
        Pattern045 = 45,
        [ReportFile("Pattern046.xlsx")]
        Pattern046 = 46,
        [ReportFile("Pattern047.xlsx")]
        Pattern047 = 47,
        [ReportFile("Pattern048.xlsx")]
        Pattern048 = 48,
        [ReportFile("Pattern049.xlsx")]
        Pattern049 = 49,
        /// <summary>
        /// For every pattern member, the number in the name equals the value. Renumbering one would
        /// break the direct cast from a pattern number or tab index to its report and file.
        /// </summary>
        [ReportFile("Pattern050.xlsx")]
        Pattern050 = 50,
        [ReportFile("Pattern051.xlsx")]
        Pattern051 = 51,
        [ReportFile("Pattern052.xlsx")]
        Pattern052 = 52,
        [ReportFile("Pattern053.xlsx")]
        Pattern053 = 53,
        [ReportFile("Pattern054.xlsx")]
        Pattern054 = 54,
        [ReportFile("Pattern055.xlsx")]
        Pattern055 = 55,
        [ReportFile("Pattern056.xlsx")]
        Pattern056 = 56,
        [ReportFile("Pattern057.xlsx")]
        Pattern057 = 57,
        [ReportFile("Pattern058.xlsx")]
        Pattern058 = 58,
        [ReportFile("Pattern059.xlsx")]
        Pattern059 = 59,
        [ReportFile("Pattern060.xlsx")]
        Pattern060 = 60,
        [ReportFile("Pattern061.xlsx")]
        Pattern061 = 61,
        [ReportFile("Pattern062.xlsx")]
        Pattern062 = 62,
        [ReportFile("Pattern063.xlsx")]
        Pattern063 = 63,
        [ReportFile("Pattern064.xlsx")]
        Pattern064 = 64,
        [ReportFile("Pattern065.xlsx")]
        Pattern065 = 65,
        [ReportFile("Pattern066.xlsx")]
        Pattern066 = 66,
        [ReportFile("Pattern067.xlsx")]
        Pattern067 = 67,
        [ReportFile("Pattern068.xlsx")]
        Pattern068 = 68,
        [ReportFile("Pattern069.xlsx")]
        Pattern069 = 69,
        [ReportFile("Pattern070.xlsx")]
        Pattern070 = 70,
        [ReportFile("Pattern071.xlsx")]
        Pattern071 = 71,
        [ReportFile("Pattern072.xlsx")]
        Pattern072 = 72,
        [ReportFile("Pattern073.xlsx")]
        Pattern073 = 73,
        [ReportFile("Pattern074.xlsx")]
        Pattern074 = 74,
        [ReportFile("Pattern075.xlsx")]
        Pattern075 = 75,
        [ReportFile("Pattern076.xlsx")]
        Pattern076 = 76,
        [ReportFile("Pattern077.xlsx")]
        Pattern077 = 77,
        [ReportFile("Pattern078.xlsx")]
        Pattern078 = 78,
        [ReportFile("Pattern079.xlsx")]
        Pattern079 = 79,
        [ReportFile("Pattern080.xlsx")]
        Pattern080 = 80,
        [ReportFile("Pattern081.xlsx")]
        Pattern081 = 81,
        [ReportFile("Pattern082.xlsx")]
        Pattern082 = 82,
        [ReportFile("Pattern083.xlsx")]
        Pattern083 = 83,
        [ReportFile("Pattern084.xlsx")]
        Pattern084 = 84,
        [ReportFile("Pattern085.xlsx")]
        Pattern085 = 85,
        [ReportFile("Pattern086.xlsx")]
        Pattern086 = 86,
        [ReportFile("Pattern087.xlsx")]
        Pattern087 = 87,
        [ReportFile("Pattern088.xlsx")]
        Pattern088 = 88,
        [ReportFile("Pattern089.xlsx")]
        Pattern089 = 89,
        [ReportFile("Pattern090.xlsx")]
        Pattern090 = 90,
        [ReportFile("Pattern091.xlsx")]
        Pattern091 = 91,
        [ReportFile("Pattern092.xlsx")]
        Pattern092 = 92,
        [ReportFile("Pattern093.xlsx")]
        Pattern093 = 93,
        [ReportFile("Pattern094.xlsx")]
        Pattern094 = 94,
        [ReportFile("Pattern095.xlsx")]
        Pattern095 = 95,
        [ReportFile("Pattern096.xlsx")]
        Pattern096 = 96,
        [ReportFile("Pattern097.xlsx")]
        Pattern097 = 97,
        [ReportFile("Pattern098.xlsx")]
        Pattern098 = 98,
        /// <summary>
        /// Last two-digit pattern, and the last name that still carries a leading zero.
        /// </summary>
        [ReportFile("Pattern099.xlsx")]
        Pattern099 = 99,
        /// <summary>
        /// From here on the number fills all three digits, so the name carries no padding.
        /// </summary>
        [ReportFile("Pattern100.xlsx")]
        Pattern100 = 100,
        [ReportFile("Pattern101.xlsx")]
        Pattern101 = 101,
        [ReportFile("Pattern102.xlsx")]
        Pattern102 = 102,
        [ReportFile("Pattern103.xlsx")]
        Pattern103 = 103,
        [ReportFile("Pattern104.xlsx")]
        Pattern104 = 104,
        [ReportFile("Pattern105.xlsx")]
        Pattern105 = 105,
        [ReportFile("Pattern106.xlsx")]
        Pattern106 = 106,
        [ReportFile("Pattern107.xlsx")]
        Pattern107 = 107,
        [ReportFile("Pattern108.xlsx")]
        Pattern108 = 108,
        [ReportFile("Pattern109.xlsx")]
        Pattern109 = 109,
        [ReportFile("Pattern110.xlsx")]
        Pattern110 = 110,
        [ReportFile("Pattern111.xlsx")]
        Pattern111 = 111,
        [ReportFile("Pattern112.xlsx")]
        Pattern112 = 112,
        [ReportFile("Pattern113.xlsx")]
        Pattern113 = 113,
        [ReportFile("Pattern114.xlsx")]
        Pattern114 = 114,
        [ReportFile("Pattern115.xlsx")]
        Pattern115 = 115,
        [ReportFile("Pattern116.xlsx")]
        Pattern116 = 116,
        [ReportFile("Pattern117.xlsx")]
        Pattern117 = 117,
        [ReportFile("Pattern118.xlsx")]
        Pattern118 = 118,
        [ReportFile("Pattern119.xlsx")]
        Pattern119 = 119,
        [ReportFile("Pattern120.xlsx")]
        Pattern120 = 120,
        [ReportFile("Pattern121.xlsx")]
        Pattern121 = 121,
        [ReportFile("Pattern122.xlsx")]
        Pattern122 = 122,
        [ReportFile("Pattern123.xlsx")]
        Pattern123 = 123,
        [ReportFile("Pattern124.xlsx")]
        Pattern124 = 124,
        [ReportFile("Pattern125.xlsx")]
        Pattern125 = 125,
        [ReportFile("Pattern126.xlsx")]
        Pattern126 = 126,
        [ReportFile("Pattern127.xlsx")]
        Pattern127 = 127,
        [ReportFile("Pattern128.xlsx")]
        Pattern128 = 128,
        [ReportFile("Pattern129.xlsx")]
        Pattern129 = 129,
        [ReportFile("Pattern130.xlsx")]
        Pattern130 = 130,
        [ReportFile("Pattern131.xlsx")]
        Pattern131 = 131,
        [ReportFile("Pattern132.xlsx")]
        Pattern132 = 132,
        [ReportFile("Pattern133.xlsx")]
        Pattern133 = 133,
        [ReportFile("Pattern134.xlsx")]
        Pattern134 = 134,
        [ReportFile("Pattern135.xlsx")]
        Pattern135 = 135,
        [ReportFile("Pattern136.xlsx")]
        Pattern136 = 136,
        [ReportFile("Pattern137.xlsx")]
        Pattern137 = 137,
        [ReportFile("Pattern138.xlsx")]
        Pattern138 = 138,
        [ReportFile("Pattern139.xlsx")]
        Pattern139 = 139,
        [ReportFile("Pattern140.xlsx")]
        Pattern140 = 140,
        [ReportFile("Pattern141.xlsx")]
        Pattern141 = 141,
        [ReportFile("Pattern142.xlsx")]
        Pattern142 = 142,
        [ReportFile("Pattern143.xlsx")]
        Pattern143 = 143,
        [ReportFile("Pattern144.xlsx")]
        Pattern144 = 144,
        [ReportFile("Pattern145.xlsx")]
        Pattern145 = 145,
        [ReportFile("Pattern146.xlsx")]
        Pattern146 = 146,
        [ReportFile("Pattern147.xlsx")]
        Pattern147 = 147,
        [ReportFile("Pattern148.xlsx")]
        Pattern148 = 148,
        [ReportFile("Pattern149.xlsx")]
        Pattern149 = 149,
        /// <summary>
        /// Worked case: tab 150 casts to Pattern150, whose workbook is Pattern150.xlsx.
        /// </summary>
        [ReportFile("Pattern150.xlsx")]
        Pattern150 = 150,
        [ReportFile("Pattern151.xlsx")]
        Pattern151 = 151,
        [ReportFile("Pattern152.xlsx")]
        Pattern152 = 152,
        [ReportFile("Pattern153.xlsx")]
        Pattern153 = 153,
        [ReportFile("Pattern154.xlsx")]
        Pattern154 = 154,
        [ReportFile("Pattern155.xlsx")]
        Pattern155 = 155,
        [ReportFile("Pattern156.xlsx")]
        Pattern156 = 156,
        [ReportFile("Pattern157.xlsx")]
        Pattern157 = 157,
        [ReportFile("Pattern158.xlsx")]
        Pattern158 = 158,
        [ReportFile("Pattern159.xlsx")]
        Pattern159 = 159,
        [ReportFile("Pattern160.xlsx")]
        Pattern160 = 160,
        [ReportFile("Pattern161.xlsx")]
        Pattern161 = 161,
        [ReportFile("Pattern162.xlsx")]
        Pattern162 = 162,
        [ReportFile("Pattern163.xlsx")]
        Pattern163 = 163,
        [ReportFile("Pattern164.xlsx")]
        Pattern164 = 164,
        [ReportFile("Pattern165.xlsx")]
        Pattern165 = 165,
        [ReportFile("Pattern166.xlsx")]
        Pattern166 = 166,
        [ReportFile("Pattern167.xlsx")]
        Pattern167 = 167,
        [ReportFile("Pattern168.xlsx")]
        Pattern168 = 168,
        [ReportFile("Pattern169.xlsx")]
        Pattern169 = 169,
        [ReportFile("Pattern170.xlsx")]
        Pattern170 = 170,
        [ReportFile("Pattern171.xlsx")]
        Pattern171 = 171,
        [ReportFile("Pattern172.xlsx")]
        Pattern172 = 172,
        [ReportFile("Pattern173.xlsx")]
        Pattern173 = 173,
        [ReportFile("Pattern174.xlsx")]
        Pattern174 = 174,
        [ReportFile("Pattern175.xlsx")]
        Pattern175 = 175,
        [ReportFile("Pattern176.xlsx")]
        Pattern176 = 176,
        [ReportFile("Pattern177.xlsx")]
        Pattern177 = 177,
        [ReportFile("Pattern178.xlsx")]
        Pattern178 = 178,
        [ReportFile("Pattern179.xlsx")]
        Pattern179 = 179,
        [ReportFile("Pattern180.xlsx")]
        Pattern180 = 180,
        [ReportFile("Pattern181.xlsx")]
        Pattern181 = 181,
        [ReportFile("Pattern182.xlsx")]
        Pattern182 = 182,
        [ReportFile("Pattern183.xlsx")]
        Pattern183 = 183,
        [ReportFile("Pattern184.xlsx")]
        Pattern184 = 184,
        [ReportFile("Pattern185.xlsx")]
        Pattern185 = 185,
        [ReportFile("Pattern186.xlsx")]
        Pattern186 = 186,
        [ReportFile("Pattern187.xlsx")]
        Pattern187 = 187,
        [ReportFile("Pattern188.xlsx")]
        Pattern188 = 188,
        [ReportFile("Pattern189.xlsx")]
        Pattern189 = 189,
        [ReportFile("Pattern190.xlsx")]
        Pattern190 = 190,
        [ReportFile("Pattern191.xlsx")]
        Pattern191 = 191,
        [ReportFile("Pattern192.xlsx")]
        Pattern192 = 192,
        [ReportFile("Pattern193.xlsx")]
        Pattern193 = 193,
        [ReportFile("Pattern194.xlsx")]
        Pattern194 = 194,
        [ReportFile("Pattern195.xlsx")]
        Pattern195 = 195,
        [ReportFile("Pattern196.xlsx")]
        Pattern196 = 196,
        [ReportFile("Pattern197.xlsx")]
        Pattern197 = 197,
        [ReportFile("Pattern198.xlsx")]
        Pattern198 = 198,
        [ReportFile("Pattern199.xlsx")]
        Pattern199 = 199,
        /// <summary>
        /// Highest pattern and last tab of the run. A cast of 201 lands on PatternList. A number
        /// above 201 or below -1 gives an unnamed value whose ToString is just its digits, and
        /// because it has no member it has no ReportFile attribute.
        /// </summary>
        [ReportFile("Pattern200.xlsx")]
        Pattern200 = 200,
        /// <summary>
        /// パターン一覧 (printed and exported from its own grid, not from a preview tab)
        /// </summary>
        [ReportFile("PatternList.xlsx")]
        PatternList = 201,
        /// <summary>
        /// 帳票なし
        /// </summary>
        [ReportFile("None.xlsx")]
        NONE = -1,
    }
}
