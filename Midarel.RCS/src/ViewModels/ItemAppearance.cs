/*
 * Describes how an item is shown, using a three-state enabled flag and a dirty flag, both fixed at
 * construction. The factory returns one of six shared instances instead of creating new ones, so
 * equal inputs always give the same object.
 */
using System;

namespace Midarel.RCS.ViewModels
{
    public class ItemAppearance
    {
        public ItemAppearance(Trivalent enabled, bool dirty)
        {
            this.Enabled = enabled;
            this.Dirty = dirty;
        }

        public Trivalent Enabled
        {
            get;
            private set;
        }

        public bool Dirty
        {
            get;
            private set;
        }
    }

    public static class ItemAppearanceFactory
    {
        /// <summary>
        /// These instances can be shared because ItemAppearance has no public setters.
        /// </summary>
        private readonly static ItemAppearance EnabledClean = new ItemAppearance(Trivalent.True, false);
        private readonly static ItemAppearance EnabledDirty = new ItemAppearance(Trivalent.True, true);
        private readonly static ItemAppearance DisabledClean = new ItemAppearance(Trivalent.False, false);
        private readonly static ItemAppearance DisabledDirty = new ItemAppearance(Trivalent.False, true);
        private readonly static ItemAppearance DefaultClean = new ItemAppearance(Trivalent.Default, false);
        private readonly static ItemAppearance DefaultDirty = new ItemAppearance(Trivalent.Default, true);

        /// <summary>
        /// The bool overload only produces True or False, never Trivalent.Default.
        /// </summary>
        public static ItemAppearance Create(bool enabled, bool modified)
        {
            return Create(enabled ? Trivalent.True : Trivalent.False, modified);
        }

        public static ItemAppearance Create(Trivalent enabled, bool modified)
        {
            switch (enabled)
            {
                case Trivalent.True: return (modified) ? EnabledDirty : EnabledClean;
                case Trivalent.False: return (modified) ? DisabledDirty : DisabledClean;
                case Trivalent.Default: return (modified) ? DefaultDirty : DefaultClean;

                // Any Trivalent value other than True, False or Default, for example one cast from
                // an integer, throws ArgumentException naming the enabled parameter.
                default:
                    throw new ArgumentException(string.Format("対応していない実行可否の値 {0} が指定されました。", enabled), "enabled");
            }
        }
    }
}
