/*
 * Keeps a fixed table from alarm types to AlarmTypeContext records, which give each type's allowed
 * value range and which of its settings are editable, and adds extension methods on AlarmType. The
 * table is built once, when the class is first used, and every GetContext call for a non-null type
 * returns an entry from it, so all callers share the same context objects. The other helpers
 * resolve localized display text from resources, read attributes off the enum member's field by
 * reflection, convert to and from int, and pick out the PV-change and MV alarm types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MileNix
{
    /// <summary>
    /// アラームタイプに関するコンテキスト情報を保持するクラス
    /// 静的情報を含んでいる
    /// </summary>
    public static class ExtensionOfAlarmType
    {

        /// <summary>
        /// The type initializer runs once, before the first access to any member, so Contexts is
        /// already filled when any method here reads it.
        /// </summary>
        static ExtensionOfAlarmType()
        {
            // BuildContexts fills and returns the same dictionary it receives, so this empty
            // instance becomes the shared table.
            Contexts = BuildContexts(new Dictionary<AlarmType, AlarmTypeContext>());
        }

        /// <summary>
        /// コンテキスト情報のコレクションを取得する
        /// </summary>
        public static Dictionary<AlarmType, AlarmTypeContext> Contexts { get; private set; }

        /// <summary>
        /// アラームタイプに対応するコンテキストを取得する
        /// </summary>
        /// <param name="source">アラームタイプ</param>
        /// <returns>コンテキスト</returns>
        public static AlarmTypeContext GetContext(this AlarmType source)
        {
            // Uses the dictionary indexer, so a value with no table entry, such as an int cast to
            // AlarmType that no entry matches, throws KeyNotFoundException instead of returning a
            // default.
            return Contexts[source];
        }

        /// <summary>
        /// アラームタイプに対応するコンテキストを取得する
        /// </summary>
        /// <param name="source">アラームタイプ</param>
        /// <returns>コンテキスト</returns>
        public static AlarmTypeContext GetContext(this AlarmType? source)
        {
            // A null alarm type gets a freshly built default context, with the full float and int
            // limits and every flag false. This context is not stored in the table.
            if (!source.HasValue)
            {
                return new AlarmTypeContext();
            }
            return Contexts[source.Value];
        }

        /// <summary>
        /// 表示用テキストを取得する
        /// </summary>
        /// <param name="source">アラームタイプ</param>
        /// <returns>表示用テキスト</returns>
        public static string GetDisplayText(this AlarmType source)
        {
            // The resource key is the enum member name. A missing or empty resource falls back to
            // ToString, so the result is never null or empty.
            string text = Properties.AlarmType.ResourceManager.GetString(source.ToString());
            if (string.IsNullOrEmpty(text))
            {
                return source.ToString();
            }
            return text;
        }

        /// <summary>
        /// 属性情報を列挙する
        /// </summary>
        /// <param name="source">アラームタイプ</param>
        /// <returns>attribute</returns>
        public static IEnumerable<T> EnumerateCustomAttributes<T>(this AlarmType source) where T : System.Attribute
        {
            // Looks up the public static field named after the value and returns its attributes of
            // type T, without inherited ones; an empty sequence means none are declared. A value
            // without a member name makes Enum.GetName return null, which GetField rejects with an
            // exception.
            return typeof(AlarmType).GetField(Enum.GetName(typeof(AlarmType), source)).GetCustomAttributes(typeof(T), false).Cast<T>();
        }

        /// <summary>
        /// AlarmType.Int32強制キャスト
        /// </summary>
        public static int ToInt32(this AlarmType source)
        {
            return (int)source;
        }

        /// <summary>
        /// Int.AlarmType強制キャスト
        /// </summary>
        public static AlarmType ToAlarmType(this int source)
        {
            // No check is made that the int names an AlarmType member. An unmatched number still
            // becomes an AlarmType, and GetContext on it would then throw.
            return (AlarmType)source;
        }

        /// <summary>
        /// PVチェンジアラームであるか？
        /// </summary>
        /// <param name="source">アラームタイプ</param>
        /// <returns> True:Min,Max False:other</returns>
        public static bool IsPvChangeMinOrMax(this AlarmType source)
        {
            // True for exactly the two PV-change types; every other type, including the MV ones,
            // yields false.
            return source == AlarmType.PVChangeMax || source == AlarmType.PVChangeMin;
        }

        /// <summary>
        /// PVチェンジアラームであるか？
        /// </summary>
        /// <param name="source">アラームタイプ</param>
        /// <returns> True:Min,Max False:other</returns>
        public static bool IsPvChangeMinOrMax(this AlarmType? source)
        {
            // Null counts as not a PV-change alarm, so callers can pass an unset type without
            // checking HasValue first.
            if (!source.HasValue)
            {
                return false;
            }

            return source == AlarmType.PVChangeMax || source == AlarmType.PVChangeMin;
        }

        /// <summary>
        /// MVアラームであるか？
        /// </summary>
        /// <param name="source">アラームタイプ</param>
        /// <returns> True:Min,Max False:other</returns>
        public static bool IsMvMinOrMax(this AlarmType? source)
        {
            // Null is treated as not an MV alarm; otherwise only MVMax and MVMin return true.
            if (!source.HasValue)
            {
                return false;
            }

            return source == AlarmType.MVMax || source == AlarmType.MVMin;
        }

        /// <summary>
        /// 静的情報をビルドする
        /// </summary>
        /// <param name="instance">コンテキスト情報格納域</param>
        /// <returns>完成した静的情報</returns>
        /// <remarks>ここで必要以上に処理をするとモデルで処理がしにくくなるので注意</remarks>
        private static Dictionary<AlarmType, AlarmTypeContext> BuildContexts(Dictionary<AlarmType, AlarmTypeContext> instance)
        {
            // Each entry sets only AlarmType, Max, Min and the Editable flags. The Has flags,
            // DelayMax/DelayMin, DeadBandMax/DeadBandMin and JudgmentTimeMax/JudgmentTimeMin keep
            // the constructor's defaults, so every Has flag in this table is false and those
            // limits span the full int or float range.
            instance[AlarmType.AbsoluteMax] = new AlarmTypeContext
            {
                AlarmType = AlarmType.AbsoluteMax,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = true,
                DeadBandEditable = true,
                JudgmentCHEditable = true,
                WaitEditable = true,
                LatchEditable = true,
                ResetActionEditable = true,
                JudgmentTimeEditable = false
            };

            instance[AlarmType.AbsoluteMin] = new AlarmTypeContext
            {
                AlarmType = AlarmType.AbsoluteMin,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = true,
                DeadBandEditable = true,
                JudgmentCHEditable = true,
                WaitEditable = true,
                LatchEditable = true,
                ResetActionEditable = true,
                JudgmentTimeEditable = false
            };

            instance[AlarmType.DeviationMax] = new AlarmTypeContext
            {
                AlarmType = AlarmType.DeviationMax,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = true,
                DeadBandEditable = true,
                JudgmentCHEditable = true,
                WaitEditable = true,
                LatchEditable = true,
                ResetActionEditable = true,
                JudgmentTimeEditable = false
            };

            instance[AlarmType.DeviationMin] = new AlarmTypeContext
            {
                AlarmType = AlarmType.DeviationMin,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = true,
                DeadBandEditable = true,
                JudgmentCHEditable = true,
                WaitEditable = true,
                LatchEditable = true,
                ResetActionEditable = true,
                JudgmentTimeEditable = false
            };

            instance[AlarmType.AbsDevMax] = new AlarmTypeContext
            {
                AlarmType = AlarmType.AbsDevMax,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = true,
                DeadBandEditable = true,
                JudgmentCHEditable = true,
                WaitEditable = true,
                LatchEditable = true,
                ResetActionEditable = true,
                JudgmentTimeEditable = false
            };

            instance[AlarmType.AbsDevMin] = new AlarmTypeContext
            {
                AlarmType = AlarmType.AbsDevMin,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = true,
                DeadBandEditable = true,
                JudgmentCHEditable = true,
                WaitEditable = true,
                LatchEditable = true,
                ResetActionEditable = true,
                JudgmentTimeEditable = false
            };

            // The PV-change pair uses the same limits and flags as the absolute and deviation
            // types; IsPvChangeMinOrMax is what singles these two out.
            instance[AlarmType.PVChangeMax] = new AlarmTypeContext
            {
                AlarmType = AlarmType.PVChangeMax,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = true,
                DeadBandEditable = true,
                JudgmentCHEditable = true,
                WaitEditable = true,
                LatchEditable = true,
                ResetActionEditable = true,
                JudgmentTimeEditable = false
            };

            instance[AlarmType.PVChangeMin] = new AlarmTypeContext
            {
                AlarmType = AlarmType.PVChangeMin,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = true,
                DeadBandEditable = true,
                JudgmentCHEditable = true,
                WaitEditable = true,
                LatchEditable = true,
                ResetActionEditable = true,
                JudgmentTimeEditable = false
            };

            // The SV pair likewise uses the ±99999 range and sets every Editable flag except
            // JudgmentTimeEditable.
            instance[AlarmType.SVMax] = new AlarmTypeContext
            {
                AlarmType = AlarmType.SVMax,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = true,
                DeadBandEditable = true,
                JudgmentCHEditable = true,
                WaitEditable = true,
                LatchEditable = true,
                ResetActionEditable = true,
                JudgmentTimeEditable = false
            };

            instance[AlarmType.SVMin] = new AlarmTypeContext
            {
                AlarmType = AlarmType.SVMin,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = true,
                DeadBandEditable = true,
                JudgmentCHEditable = true,
                WaitEditable = true,
                LatchEditable = true,
                ResetActionEditable = true,
                JudgmentTimeEditable = false
            };

            // The MV pair is the only one with a narrower range, -50 to 1050 instead of -99999 to
            // 99999; IsMvMinOrMax picks out these two types.
            instance[AlarmType.MVMax] = new AlarmTypeContext
            {
                AlarmType = AlarmType.MVMax,
                Max = 1050.0F,
                Min = -50.0F,
                DelayEditable = true,
                DeadBandEditable = true,
                JudgmentCHEditable = true,
                WaitEditable = true,
                LatchEditable = true,
                ResetActionEditable = true,
                JudgmentTimeEditable = false
            };

            instance[AlarmType.MVMin] = new AlarmTypeContext
            {
                AlarmType = AlarmType.MVMin,
                Max = 1050.0F,
                Min = -50.0F,
                DelayEditable = true,
                DeadBandEditable = true,
                JudgmentCHEditable = true,
                WaitEditable = true,
                LatchEditable = true,
                ResetActionEditable = true,
                JudgmentTimeEditable = false
            };

            // LoopErr is the only entry with JudgmentTimeEditable true. Apart from that, only the
            // judgment channel stays editable, while delay, dead band, wait, latch and reset
            // action are locked.
            instance[AlarmType.LoopErr] = new AlarmTypeContext
            {
                AlarmType = AlarmType.LoopErr,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = false,
                DeadBandEditable = false,
                JudgmentCHEditable = true,
                WaitEditable = false,
                LatchEditable = false,
                ResetActionEditable = false,
                JudgmentTimeEditable = true
            };

            // Fail, LatencyAlarm and End all have every Editable flag false and keep the ±99999
            // range.
            instance[AlarmType.Fail] = new AlarmTypeContext
            {
                AlarmType = AlarmType.Fail,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = false,
                DeadBandEditable = false,
                JudgmentCHEditable = false,
                WaitEditable = false,
                LatchEditable = false,
                ResetActionEditable = false,
                JudgmentTimeEditable = false
            };

            instance[AlarmType.LatencyAlarm] = new AlarmTypeContext
            {
                AlarmType = AlarmType.LatencyAlarm,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = false,
                DeadBandEditable = false,
                JudgmentCHEditable = false,
                WaitEditable = false,
                LatchEditable = false,
                ResetActionEditable = false,
                JudgmentTimeEditable = false
            };

            instance[AlarmType.End] = new AlarmTypeContext
            {
                AlarmType = AlarmType.End,
                Max = 99999.0F,
                Min = -99999.0F,
                DelayEditable = false,
                DeadBandEditable = false,
                JudgmentCHEditable = false,
                WaitEditable = false,
                LatchEditable = false,
                ResetActionEditable = false,
                JudgmentTimeEditable = false
            };

            // Sixteen entries are registered. Because each uses indexer assignment, a repeated key
            // replaces the earlier entry rather than throwing.
            return instance;
        }
    }
}
