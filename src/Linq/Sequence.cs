using System;
using System.Collections.Generic;
using System.Linq;

namespace MileNix.Linq
{
	public static partial class Sequence
	{
		/// <summary>
		/// Sequence collects small LINQ-style extensions; most are lazy iterators, so argument
		/// checks inside yield methods run only on first enumeration.
		/// </summary>
		public static string Join( this IEnumerable<string> source, string separator )
		{
			return string.Join( separator, source );
		}

		public static bool IsEmpty<T>( this IEnumerable<T> source )
		{
			if ( source == null )
			{
				throw new ArgumentNullException();
			}
			// XOR with true negates Any(), so this is true only when no element exists; Any() may
			// start enumerating a lazy source.
			return ( true ^ source.Any() );
		}

		public static bool IsNullOrEmpty<T>( this IEnumerable<T> source )
		{
			// Null counts as empty here instead of throwing, unlike IsEmpty.
			return ( source == null || ( true ^ source.Any() ) );
		}

		public static void ForEach<T>( this IEnumerable<T> source, Action<T> action )
		{
			if ( source == null ) { throw new ArgumentNullException(); }
			if ( action == null ) { throw new ArgumentNullException(); }

			foreach ( var item in source )
			{
				action( item );
			}
		}

		/// <summary>
		/// The index passed to action starts at seed and rises by one per item, e.g. seed 1 over
		/// three items gives 1, 2, 3.
		/// </summary>
		public static void ForEach<T>( this IEnumerable<T> source, int seed, Action<T, int> action )
		{
			if ( source == null ) { throw new ArgumentNullException(); }
			if ( action == null ) { throw new ArgumentNullException(); }

			var index = seed;
			foreach ( var item in source )
			{
				action( item, index );
				index++;
			}
		}
		/// <summary>
		/// Returns source itself when condition is false, so the result stays lazy and unbuffered;
		/// Reverse buffers the whole sequence.
		/// </summary>
		public static IEnumerable<TSource> ReverseIf<TSource>( this IEnumerable<TSource> source, bool condition )
		{
			if ( source == null ) { throw new ArgumentNullException(); }

			if ( !condition ) return source;
			return source.Reverse();
		}

		/// <summary>
		/// Both sequences are checked for null even when conditon is false.
		/// </summary>
		public static IEnumerable<TSource> ConcatIf<TSource>( this IEnumerable<TSource> source, bool conditon, IEnumerable<TSource> second )
		{
			if ( source == null || second == null ) { throw new ArgumentNullException(); }

			if ( !conditon ) return source;
			return source.Concat( second );
		}

		/// <summary>
		/// 指定したシーケンスを指定した数だけ巡回し列挙する。
		/// </summary>
		/// <typeparam name="TSource">要素の型</typeparam>
		/// <param name="source">such as source</param>
		/// <param name="count">such as count</param>
		/// <returns></returns>
		public static IEnumerable<TSource> Cycle<TSource>( this IEnumerable<TSource> source, int count )
		{
			if ( source == null ) { throw new ArgumentNullException(); }
			if ( count < 0 ) { throw new System.ArgumentOutOfRangeException(); }

			int index = 0;
			// The loop runs count + 1 times because of <=, so count 0 still yields the source once
			// and count 2 yields it three times.
			while ( index <= count )
			{
				foreach ( var item in source )
				{
					yield return item;
				}
				index++;
			}
		}

		/// <summary>
		/// 指定したシーケンスを無限に巡回し列挙する。
		/// </summary>
		/// <typeparam name="TSource">要素の型</typeparam>
		/// <param name="source">such as source</param>
		/// <returns></returns>
		public static IEnumerable<TSource> Cycle<TSource>( this IEnumerable<TSource> source )
		{
			if ( source == null ) { throw new ArgumentNullException(); }

			// Without this check an empty source would spin forever in the while loop without
			// yielding.
			if ( !source.Any() ) yield break;

			while ( true )
			{
				foreach ( var item in source )
				{
					yield return item;
				}
			}
		}

		/// <summary>
		/// 指定したシーケンスの要素を指定した数だけ繰り返す。
		/// </summary>
		/// <typeparam name="TSource">要素の型</typeparam>
		/// <param name="source">such as source</param>
		/// <param name="count">such as count</param>
		/// <returns>要素が指定した数だけ繰り返されるシーケンス</returns>
		public static IEnumerable<TSource> Repeat<TSource>( this IEnumerable<TSource> source, int count )
		{
			if ( source == null ) { throw new ArgumentNullException(); }

			foreach ( var element in source )
			{
				// A count of zero or less yields nothing for every element, with no exception.
				for ( int i = 0; i < count; i++ )
				{
					yield return element;
				}
			}
		}

		/// <summary>
		/// 指定したシーケンスの要素を、 creator が返す回数だけ繰り返す。
		/// </summary>
		/// <typeparam name="TSource">Type of Sequence's element</typeparam>
		/// <param name="source">Sequence of value</param>
		/// <param name="creator">Length of repeat</param>
		/// <returns>要素が creator の返す回数だけ繰り返されるシーケンス</returns>
		public static IEnumerable<TSource> Repeat<TSource>( this IEnumerable<TSource> source, Func<int, TSource, int> creator )
		{
			if ( source == null || creator == null ) throw new ArgumentNullException();

			int loop = 0;
			foreach ( var element in source )
			{
				// creator receives the zero-based position and the element; a result of zero or
				// less drops that element.
				var count = creator( loop, element );
				// 指定した回数だけ繰り返す
				for ( int i = 0; i < count; i++ ) { yield return element; }
				loop++;
			}
		}

		/// <summary>
		/// 指定したシーケンス sourceの要素を、 count で指定した個数に分割し、ビューにして返します。
		/// もしきれいに区切れなかったとしても破棄せず出力します。
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <param name="source"></param>
		/// <param name="count"></param>
		/// <returns></returns>
		public static IEnumerable<IEnumerable<TSource>> Separate<TSource>( this IEnumerable<TSource> source, int count )
		{
			// No null or range check: count of zero or less puts each item in its own chunk after
			// the first, e.g. count 0 over a,b gives [a],[b].
			var buffer = new List<TSource>();
			int subCount = 0;
			foreach ( var item in source )
			{
				if ( subCount >= count )
				{
					// The buffer is handed out and then replaced, never cleared, so chunks already
					// returned stay intact.
					yield return buffer;
					buffer = new List<TSource>();
					subCount = 0;
				}
				buffer.Add( item );
				subCount++;
			}
			// The last chunk is always yielded, even when partial or empty; an empty source gives
			// one empty chunk.
			yield return buffer;
		}

		/// <summary>
		/// 最大値を取得します。ただし空シーケンスの時は null となります。
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <param name="source"></param>
		/// <param name="func"></param>
		/// <returns></returns>
		public static double? MaxOrNull<TSource>( this IEnumerable<TSource> source, Func<TSource, double> func )
		{
			// A null source throws from Any(); the source is enumerated twice.
			if ( !source.Any() ) return null;
			return source.Max( func );
		}

		/// <summary>
		/// シーケンスから start 番目から count 個の要素を取り出すメソッドです。
		/// たとえば start が 3 、 count が 8 の時は、
		/// 4 ( = 3 番目 + 1 ) 番目目から 11 ( = 4番目 + 8 - 1 )番目までのシーケンスを抽出します。
		/// 処理中に入力シーケンスを変更させないこと。
		/// </summary>
		/// <typeparam name="TSource">任意の型</typeparam>
		/// <param name="start">start は抽出するシーケンスの開始のインデックス( = 3番目が指定したかったら2 ) です。</param>
		/// <param name="count">count は指定したインデックスから含めて何項目かを表します。</param>
		/// <param name="source">入力シーケンス</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"></exception>
		public static IEnumerable<TSource> SkipTake<TSource>( this IEnumerable<TSource> source, int start, int count )
		{
			if ( source == null ) { throw new ArgumentNullException(); }

			// IList sources take an indexed path that reads only the requested range instead of
			// walking from the start.
			var list = source as System.Collections.Generic.IList<TSource>;
			if ( list != null )
			{
				return list.SkipTakeIterator( start, count );
			}
			return source.SkipTakeIterator( start, count );
		}

		/// <summary>
		/// 指定したシーケンスを二個づつ取得するIEnumerable< Tuple< T,T > >を返します
		/// </summary>
		/// <typeparam name="TSource">任意の型</typeparam>
		/// <param name="source">対象</param>
		/// <param name="closing">ループフラグ シーケンスの終末データと先頭データを入力</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"></exception>
		public static IEnumerable<Tuple<TSource, TSource>> Pairwise<TSource>( this IEnumerable<TSource> source, bool closing = false )
		{
			if ( source == null ) { throw new ArgumentNullException(); }

			// The enumerator is not disposed here.
			var enumerator = source.GetEnumerator();

			// An empty source yields nothing, even with closing set; a single element yields only
			// (top, top) when closing.
			if ( enumerator.MoveNext() == false ) yield break;
			var top = enumerator.Current;
			var prev = top;

			while ( enumerator.MoveNext() )
			{
				var contemporary = enumerator.Current;
				yield return new Tuple<TSource, TSource>( prev, contemporary );
				prev = contemporary;
			}
			var end = prev;

			// ループフラグ有効ならば
			if ( closing )
			{
				yield return new Tuple<TSource, TSource>( end, top );
			}
		}

		/// <summary>
		/// 列挙する際にデリゲートを実行するDoメソッド
		/// </summary>
		/// <typeparam name="TSource">任意の型(T)</typeparam>
		/// <param name="source">対象</param>
		/// <param name="action">実行するデリゲート</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"></exception>
		public static IEnumerable<TSource> DoElement<TSource>( this IEnumerable<TSource> source, Action<TSource> action )
		{
			if ( source == null || action == null ) { throw new ArgumentNullException(); }

			foreach ( var item in source )
			{
				action( item );
				yield return item;
			}
		}

		/// <summary>
		/// シーケンスを class SortedList( Key - Value ) に変換する。
		/// SortedListはSortedDictionaryに比べ「ソートが安定」「メモリ使用効率が良い」という利点を持つ
		/// </summary>
		/// <typeparam name="TKey">任意の型</typeparam>
		/// <typeparam name="TSource">任意の型</typeparam>
		/// <param name="keySelecter">Key を選択するデリゲート</param>
		/// <param name="source">入力するシーケンス</param>
		/// <returns>SortedList※</returns>
		public static SortedList<TKey, TSource> ToSortedList<TKey, TSource>( this IEnumerable<TSource> source, Func<TSource, TKey> keySelecter )
		{
			var sorted = new SortedList<TKey, TSource>();
			foreach ( var item in source )
			{
				// The indexer overwrites, so a duplicate key keeps the last item instead of
				// throwing as Add would.
				sorted[ keySelecter( item ) ] = item;
			}
			return sorted;
		}

		/// <summary>
		/// seed から始まる count 個の番号について、要素が条件を満たす番号ではその要素を、
		/// 満たさない番号では null を返し、条件を満たした時点で次の要素へ進みます。
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <param name="count"></param>
		/// <param name="condition"></param>
		/// <param name="source"></param>
		/// <returns></returns>
		[Obsolete( "動作未検証なので非推奨。使う必要があれば 動作検証して Oblolate を解除します。" )]
		public static IEnumerable<TSource> Fragmentation<TSource>( this IEnumerable<TSource> source, int seed, int count, Func<int, TSource, bool> condition ) where TSource : class
		{
			var index = seed;
			// Output always stops after count positions, even if source still has elements.
			var close = seed + count;

			using ( var enumerator = source.GetEnumerator() )
			{
				while ( enumerator.MoveNext() )
				{
					var current = enumerator.Current;
					while ( true )
					{
						if ( index >= close ) yield break;

						if ( condition( index, current ) )
						{
							yield return current;
							index++;
							break;
						}

						// Positions where condition fails produce null, and the same element is
						// tested again at the next position.
						yield return default( TSource );
						index++;
					}
				}
			}
		}
	}

	// reactiveより使用するメソッドの持ってこ
	public static partial class Sequence
	{
		/// <summary>
		/// 指定した数(count)を除いた要素のコレクションを返します。
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <param name="source"></param>
		/// <param name="count"></param>
		/// <returns></returns>
		internal static IEnumerable<TSource> SkipIterator<TSource>( this IEnumerable<TSource> source, int count )
		{
			// 本家が ArgumentOutOfRangeException だったので、 source が nullのときの処理を上位で行う
			using ( var enumerator = source.GetEnumerator() )
			{
				// Negative count skips nothing, since the loop never runs.
				while ( count > 0 && enumerator.MoveNext() )
				{
					count--;
				}

				// count is still positive only when the source ran out first, so nothing is
				// yielded then.
				if ( count <= 0 )
				{
					while ( enumerator.MoveNext() )
					{
						yield return enumerator.Current;
					}
				}
			}
		}

		/// <summary>
		/// 指定した数(count)だけの要素のコレクションを返します。
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <param name="source"></param>
		/// <param name="count">要素数</param>
		/// <returns></returns>
		internal static IEnumerable<TSource> TakeIterator<TSource>( this IEnumerable<TSource> source, int count )
		{
			// 本家が count が 0 の時と Arugument例外だったので上位で処理を行う

			if ( count > 0 )
			{
				foreach ( var item in source )
				{
					yield return item;

					// Stops before pulling the next item, so the source is not read past the last
					// one taken.
					if ( --count == 0 ) yield break;
				}
			}
		}

		internal static IEnumerable<TSource> SkipTakeIterator<TSource>( this IEnumerable<TSource> source, int start, int count )
		{
			// For a non-list source, a negative start is treated as zero by SkipIterator.
			foreach ( var item in source.SkipIterator( start ).TakeIterator( count ) )
			{
				yield return item;
			}
		}

		/// <summary>
		/// ( IList できる物限定の ) キャッシュバージョン
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <param name="source"></param>
		/// <param name="start"></param>
		/// <param name="count"></param>
		/// <returns></returns>
		internal static IEnumerable<TSource> SkipTakeIterator<TSource>( this IList<TSource> source, int start, int count )
		{
			// start 番目から終わりが List.Count として、 1つの要素も含められないエラー条件
			if ( start >= source.Count )
			{
				yield break;
			}
			// count が 0 以下のときエラー条件
			if ( count <= 0 )
			{
				yield break;
			}

			// 指定した要素が範囲を超えて指定された場合の処理と、0以下で指定した場合の処理
			var top = ( start < 0 ) ? 0 : start;
			// Checking Count on every pass reflects the list as it stands at each step.
			for ( int i = top; i < source.Count && i < top + count; i++ )
			{
				yield return source[ i ];
			}
		}
	}
}
