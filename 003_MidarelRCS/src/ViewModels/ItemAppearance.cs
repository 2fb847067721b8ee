using System;

namespace Midarel.RCS.ViewModels
{
	/// <summary>
	/// フィールドの状態を保持するオブジェクトを表します。
	/// </summary>
	public class ItemAppearance
	{
		#region Constructors

		/// <summary>
		/// <see cref="ItemAppearance"/> クラスの既定の初期化を行います。
		/// </summary>
		/// <param name="enabled">実行可否。</param>
		/// <param name="dirty">変更済みかどうか。</param>
		public ItemAppearance( Trivalent enabled, bool dirty )
		{
			// The setters are private, so an instance never changes after construction. This is
			// what lets the factory hand the same instance to every caller.
			this.Enabled = enabled;
			this.Dirty = dirty;
		}

		#endregion

		#region Properties

		/// <summary>
		/// 実行可否を取得します。
		/// </summary>
		/// <value>実行可否。</value>
		public Trivalent Enabled { get; private set; }

		/// <summary>
		/// 初期値から変更されているかどうかを取得します。
		/// </summary>
		/// <value>変更済みの場合は <c>true</c>。それ以外の場合は <c>false</c>。</value>
		public bool Dirty { get; private set; }

		#endregion
	}

	/// <summary>
	/// フィールドの状態を取得するファクトリーを表します。
	/// </summary>
	public static class ItemAppearanceFactory
	{
		#region Fields

		/// <summary>
		/// 有効なフィールドを取得します。
		/// </summary>
		private static readonly ItemAppearance EnabledClean = new ItemAppearance( Trivalent.True, false );

		/// <summary>
		/// 有効かつ、変更済みのフィールドを取得します。
		/// </summary>
		private static readonly ItemAppearance EnabledDirty = new ItemAppearance( Trivalent.True, true );

		/// <summary>
		/// 無効なフィールドを取得します。
		/// </summary>
		private static readonly ItemAppearance DisabledClean = new ItemAppearance( Trivalent.False, false );

		/// <summary>
		/// 無効かつ、変更済みのフィールドを取得します。
		/// </summary>
		private static readonly ItemAppearance DisabledDirty = new ItemAppearance( Trivalent.False, true );

		/// <summary>
		/// 既定のフィールドを取得します。
		/// </summary>
		private static readonly ItemAppearance DefaultClean = new ItemAppearance( Trivalent.Default, false );

		/// <summary>
		/// 既定かつ、変更済みのフィールドを取得します。
		/// </summary>
		private static readonly ItemAppearance DefaultDirty = new ItemAppearance( Trivalent.Default, true );

		#endregion

		#region Methods

		/// <summary>
		/// 指定した実行可否を表すインスタンスを作成します。
		/// </summary>
		/// <param name="enabled">
		/// この項目のビューの有効性を表す値。既定値は <c>true</c>。
		/// </param>
		/// <param name="dirty">
		/// これから編集を行う項目かどうかを示す値。既定値は <c>false</c>。
		/// </param>
		/// <returns>
		/// 作成された <see cref="ItemAppearance"/> インスタンス。
		/// </returns>
		public static ItemAppearance Create( bool enabled = true, bool dirty = false )
		{
			// This overload never yields Trivalent.Default. That state comes only from the
			// Trivalent overload.
			return ItemAppearanceFactory.Create( enabled ? Trivalent.True : Trivalent.False, dirty );
		}

		/// <summary>
		/// 指定した実行可否を表すインスタンスを作成します。
		/// </summary>
		/// <param name="enabled">
		/// この項目のビューの有効性を表す値。既定値は <c>true</c>。
		/// </param>
		/// <param name="dirty">
		/// これから編集を行う項目かどうかを示す値。既定値は <c>false</c>。
		/// </param>
		/// <returns>
		/// 作成された <see cref="ItemAppearance"/> インスタンス。
		/// </returns>
		public static ItemAppearance Create( Trivalent enabled, bool dirty = false )
		{
			// This returns one of six shared instances instead of allocating, so two calls with
			// the same arguments return the same object.
			switch ( enabled )
			{
			case Trivalent.True:
				return dirty ? ItemAppearanceFactory.EnabledDirty : ItemAppearanceFactory.EnabledClean;

			case Trivalent.False:
				return dirty ? ItemAppearanceFactory.DisabledDirty : ItemAppearanceFactory.DisabledClean;

			case Trivalent.Default:
				return dirty ? ItemAppearanceFactory.DefaultDirty : ItemAppearanceFactory.DefaultClean;

			default:
				// This is reached only for a value outside True, False and Default, such as an
				// arbitrary integer cast to Trivalent.
				throw new ArgumentException( string.Format( "対応していない実行可否の値 {0} が指定されました。", enabled ), "enabled" );
			}
		}

		#endregion
	}
}
