/*
 * Applies per-control settings and images from a sorted parts collection to the controls in a
 * mapping collection. Load looks up each control's entry by form name and control name, runs a
 * layout loader from the factory, and then loads image files found under the application path:
 * per-state images for graphical buttons, a background image for other controls. ToolStrip items
 * are matched one by one and get only AutoSize and Size. PartsEntity holds one control's settings
 * and its list of PartsItem image entries, and PartsItem pairs an image kind with a relative file
 * path. Load does nothing until Parts is set.
 */
using System;
using System.Windows.Forms;
using VALRIVIA.Framework.UI.Forms.Control;
using System.IO;
using VALRIVIA.Framework.Util;

namespace VALRIVIA.Framework.UI.Forms
{
    /// <summary>
    /// 이미지 관리자 클래스
    /// </summary>
    public class ImageManager
    {
        /// <summary>
        /// Part 세팅의 Image를 설정한다.
        /// </summary>
        PartsCollection _parts;
        /// <summary>
        /// Each manager keeps one factory, and LoadLayout asks it for a loader for every matched
        /// control.
        /// </summary>
        private LayoutLoaderFactory _layoutLoaderFactory = new LayoutLoaderFactory();

        #region Property

        /// <summary>    
        /// 컨트롤 매핑 정보
        /// </summary>
        public ControlMappingCollection Controls { get; set; }
        /// <summary>    
        /// Part 세팅의 Image를 설정한다.
        /// </summary>
        public PartsCollection Parts
        {
            get { return _parts; }
            // Assigning sorts the collection in place, so Load always works on a sorted
            // collection. A null value is stored without sorting and makes Load return at once.
            set
            {
                _parts = value;
                if (_parts != null)
                {
                    _parts.Sort();
                }
            }
        }

        #endregion
        #region Constructor

        /// <summary>    
        /// ImageManager 생성자
        /// </summary>
        public ImageManager()
            : this(null, null)
        {
        }
        /// <summary>    
        /// ImageManager 생성자
        /// </summary>
        public ImageManager(ControlMappingCollection controls)
            : this(controls, null)
        {
        }
        /// <summary>    
        /// ImageManager 생성자
        /// </summary>
        public ImageManager(ControlMappingCollection controls, PartsCollection parts)
        {
            // Assigning through the properties means parts passed to the constructor are sorted
            // too.
            Controls = controls;
            Parts = parts;
        }

        #endregion
        #region Function

        /// <summary>    
        /// 이미지를 로드합니다.
        /// </summary>
        public void Load()
        {
            // With no parts there is nothing to match, so Controls is not read at all in this
            // case.
            if (Parts == null)
            {
                return;
            }

            foreach (ControlMapping controlMapping in Controls)
            {
                var control = controlMapping.Control;

                if (control == null)
                {
                    continue;
                }

                // A ToolStrip is not looked up by its own name. Each of its items is matched
                // against the form instead, and the strip gets no layout or image loading.
                if (control is ToolStrip)
                {
                    LoadToToolStrip(control.FindForm(), ((ToolStrip)control).Items);
                    continue;
                }

                // Entries are keyed by the pair (form name, control name). Controls with no entry
                // are left untouched.
                var entity = Parts.GetPartsEntity(control.FindForm().Name, control.Name);

                if (entity == null)
                {
                    continue;
                }

                // Layout is applied to every matched control, graphical buttons included, before
                // any image is loaded.
                LoadLayout(control, entity);

                // Graphical buttons take their per-state images. Every other control only reacts
                // to BACKGROUND items.
                if (control is GraphicalButton)
                {
                    LoadToGraphicalButton(control, entity);
                }
                else
                {
                    LoadBackground(entity, control);
                }
            }
        }

        /// <summary>
        /// The factory picks a loader from the control passed in, and that loader copies the
        /// entity's layout values onto the control.
        /// </summary>
        private void LoadLayout(System.Windows.Forms.Control control, PartsEntity layout)
        {
            var builder = _layoutLoaderFactory.Create(control);
            
            builder.Load(control, layout);
        }

        /// <summary>
        /// Here window is the form that owns the strip, and its name together with each item's name
        /// forms the lookup key. Only nullable values that are set are applied, and a null leaves
        /// the item's current value. AutoSize is applied before Size, so an entry with AutoSize
        /// false and Size 24x24 turns off auto-sizing before the item gets that size.
        /// </summary>
        private void LoadToToolStrip(System.Windows.Forms.Control window, ToolStripItemCollection collection)
        {
            foreach (ToolStripItem item in collection)
            {
                var entity = Parts.GetPartsEntity(window.Name, item.Name);

                if (entity == null)
                {
                    continue;
                }

                if (entity.AutoSize != null)
                {
                    item.AutoSize = (bool)entity.AutoSize;
                }

                if (entity.Size != null)
                {
                    item.Size = (System.Drawing.Size)entity.Size;
                }
            }
        }

        /// <summary>
        /// Each item's path is resolved against the application path, and items whose file does not
        /// exist are skipped without error. Type is matched case-insensitively through
        /// ToUpperInvariant, so "Normal" and "NORMAL" both set NormalImage. If two items share a
        /// type, the later one in the list wins because each assignment overwrites the previous
        /// one.
        /// </summary>
        private void LoadToGraphicalButton(System.Windows.Forms.Control control, PartsEntity entity)
        {
            var button = control as GraphicalButton;

            foreach (var part in entity.Items)
            {
                // A relative path such as images\ok.png becomes the application path joined with
                // images\ok.png. Path.Combine returns a rooted part.Path unchanged.
                string path = Path.Combine(AppUtils.GetAppPath(), part.Path);
                if (File.Exists(path))
                {
                    var bitmap = new System.Drawing.Bitmap(path);

                    switch (part.Type.ToUpperInvariant())
                    {
                        case "NORMAL":
                            button.NormalImage = bitmap;
                            break;
                        case "ENTERED":
                            button.EnteredImage = bitmap;
                            break;
                        case "DOWNED":
                            button.DownedImage = bitmap;
                            break;
                        case "DISABLED":
                            button.DisabledImage = bitmap;
                            break;
                        case "FOCUSED":
                            button.FocusedImage = bitmap;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Only BACKGROUND items with an existing file are used. If several qualify, the last one
        /// in the list becomes the background.
        /// </summary>
        private static void LoadBackground(PartsEntity entity, System.Windows.Forms.Control control)
        {
            foreach (var part in entity.Items)
            {
                string path = Path.Combine(AppUtils.GetAppPath(), part.Path);
                if (File.Exists(path))
                {
                    switch (part.Type.ToUpperInvariant())
                    {
                        case "BACKGROUND":
                            control.BackgroundImage = new System.Drawing.Bitmap(path);
                            break;
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Window에서 각 Control에 대한 정보를 갖는 Data Class.
    /// </summary>    
    public class PartsEntity : AbstractEntity, IComparable, IComparable<PartsEntity>, IEquatable<PartsEntity>
    {
        #region Member

        /// <summary>
        /// The list is created once and exposed through the get-only Items property. XmlSerializer
        /// therefore fills this same list when deserializing.
        /// </summary>
        private System.Collections.Generic.List<PartsItem> _items = new System.Collections.Generic.List<PartsItem>();

        #endregion
        #region Property

        ///<summary>Window.</summary>
        [System.ComponentModel.DefaultValue("")]
        public string Window { get; set; }
        ///<summary>Control.</summary>
        [System.ComponentModel.DefaultValue("")]
        public string Control { get; set; }
        ///<summary>컨트롤 Position.</summary>
        public System.Nullable<System.Drawing.Point> Location { get; set; }
        ///<summary>컨트롤 최소 크기.</summary>
        public System.Nullable<System.Drawing.Size> MinimumSize { get; set; }
        ///<summary>컨트롤 최대 크기.</summary>

        public System.Nullable<System.Drawing.Size> MaximumSize { get; set; }
        ///<summary>컨트롤 크기.</summary>
        public System.Nullable<System.Drawing.Size> Size { get; set; }

        ///<summary>컨트롤 패널1의 최소 크기.</summary>
        public System.Nullable<int> Panel1MinSize { get; set; }

        ///<summary>컨트롤 패널2의 최소 크기.</summary>
        public System.Nullable<int> Panel2MinSize { get; set; }

        ///<summary>컨트롤 폰트 종류.</summary>        
        public string FontFamily { get; set; }

        ///<summary>컨트롤 폰트 크기.</summary>
        public System.Nullable<float> FontSize { get; set; }

        /// <summary>    
        /// 컨트롤 폰트 정보
        /// </summary>
        public System.Drawing.Font Font
        {
            get
            {
                // A font is built only when both a family name and a size are present, and
                // otherwise null is returned. Every call creates a new Font. For example, a family
                // name and 9 give a 9-point font, because this constructor uses points.
                if (string.IsNullOrEmpty(FontFamily) == true
                    || FontSize.HasValue == false)
                {
                    return null;
                }

                return new System.Drawing.Font(FontFamily, FontSize.Value);
            }
        }

        ///<summary>컨트롤 자동 크기조절 여부.</summary>
        public System.Nullable<bool> AutoSize { get; set; }

        ///<summary>컨트롤 생략가능 여부.</summary>
        public System.Nullable<bool> AutoEllipsis { get; set; }

        ///<summary>여백 정보.</summary>
        public System.Nullable<Padding> Margin { get; set; }

        ///<summary>간격 정보.</summary>
        public System.Nullable<Padding> Padding { get; set; }

        ///<summary>AdvancedDataGridView 모든 Row의 높이.</summary>
        public System.Nullable<int> AllRowsHeight { get; set; }

        ///<summary>Label 텍스트 랜더링 모드.</summary>
        public System.Nullable<System.Drawing.Text.TextRenderingHint> TextRenderingHint { get; set; }

        #endregion
        #region Part

        /// <summary>PartItems들.</summary>        
        [System.Xml.Serialization.XmlArrayItem(typeof(PartsItem))]
        public System.Collections.Generic.List<PartsItem> Items
        {
            get { return _items; }
        }

        #endregion
        #region Constructor
        /// <summary>    
        /// Parts 생성자
        /// </summary>
        public PartsEntity()
        {
            // Empty strings match the DefaultValue attributes and let Equals and GetHashCode call
            // methods on these values.
            Window = string.Empty;
            Control = string.Empty;

        }


        #endregion
        #region Interface

        /// <summary>
        /// IComparable 구현
        /// </summary>
        public int CompareTo(object obj)
        {
            // An argument that is not a PartsEntity becomes null through the as cast. The typed
            // overload then throws ArgumentNullException for it as well.
            return CompareTo(obj as PartsEntity);
        }

        /// <summary>
        /// IComparable 구현
        /// </summary>
        public int CompareTo(PartsEntity other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            // Entities are ordered by Window first and then by Control, using culture-sensitive
            // string comparison. For example, ("Main","btnA") sorts before ("Main","btnB"), and
            // both sort before ("Sub","btnA").
            int ret = string.Compare(Window, other.Window);
            if (ret == 0)
            {
                ret = string.Compare(Control, other.Control);
            }

            return ret;
        }

        /// <summary>
        /// IEquatable 구현
        /// </summary>
        public override bool Equals(object obj)
        {
            // Any object that is not a PartsEntity compares unequal.
            return Equals(obj as PartsEntity);
        }

        /// <summary>
        /// IEquatable 구현
        /// </summary>
        public bool Equals(PartsEntity other)
        {
            if (other == null)
            {
                return false;
            }

            // Nullable fields compare by value, and two unset values count as equal. String.Equals
            // is used for FontFamily, so a null family on either side does not throw.
            return Window.Equals(other.Window)
                && Control.Equals(other.Control)
                && Location.Equals(other.Location)
                && MinimumSize.Equals(other.MinimumSize)
                && MaximumSize.Equals(other.MaximumSize)
                && Size.Equals(other.Size)
                && Panel1MinSize.Equals(other.Panel1MinSize)
                && Panel2MinSize.Equals(other.Panel2MinSize)
                && String.Equals(FontFamily, other.FontFamily)
                && FontSize.Equals(other.FontSize)
                && AutoSize.Equals(other.AutoSize)
                && AutoEllipsis.Equals(other.AutoEllipsis)
                && Margin.Equals(other.Margin)
                && Padding.Equals(other.Padding)
                && AllRowsHeight.Equals(other.AllRowsHeight)
                && TextRenderingHint.Equals(other.TextRenderingHint)
                && Items.Equals(other.Items);
        }

        /// <summary>
        /// IEquatable 구현
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the XOR of every compared field's hash. A null FontFamily is hashed as
            // an empty string, so the two hash alike.
            return Window.GetHashCode()
                ^   Control.GetHashCode()
                ^   Location.GetHashCode()
                ^   MinimumSize.GetHashCode()
                ^   MaximumSize.GetHashCode()
                ^   Size.GetHashCode()
                ^   Panel1MinSize.GetHashCode()
                ^   Panel2MinSize.GetHashCode()
                ^   (FontFamily ?? String.Empty).GetHashCode()
                ^   FontSize.GetHashCode()
                ^   AutoSize.GetHashCode()
                ^   AutoEllipsis.GetHashCode()
                ^   Margin.GetHashCode()
                ^   Padding.GetHashCode()
                ^   AllRowsHeight.GetHashCode()
                ^   TextRenderingHint.GetHashCode()
                ^   Items.GetHashCode();
        }

        #endregion
        /// <summary>
        /// IEquatable 구현
        /// </summary>
        public static bool operator ==(PartsEntity x, PartsEntity y)
        {
            // Both operands are cast to object so the null checks do not call this operator again.
            // Two nulls are equal, and one null with a non-null value is not; anything else defers
            // to Equals.
            if (((object)x) == null)
            {
                return (object)y == null;
            }

            return x.Equals(y);
        }
        /// <summary>
        /// IEquatable 구현
        /// </summary>
        public static bool operator !=(PartsEntity x, PartsEntity y)
        {
            // Defined as the negation of ==, so both operators always agree.
            return !(x == y);
        }
    }

    /// <summary>
    /// Control 이미지 정보를 갖는 Data Class.
    /// </summary>    
    public class PartsItem : AbstractEntity, IComparable, IComparable<PartsItem>, IEquatable<PartsItem>
    {
        #region Property

        ///<summary>파트Item 종류.</summary>
        [System.ComponentModel.DefaultValue("")]
        public string Type { get; set; }
        ///<summary>파트Item 경로.</summary>
        [System.ComponentModel.DefaultValue("")]
        public string Path { get; set; }
        ///<summary>폰트 종류.</summary>
        [System.ComponentModel.DefaultValue("")]
        public string FontFamily { get; set; }
        ///<summary>폰트 크기.</summary>
        public System.Nullable<float> FontSize { get; set; }
        
        /// <summary>    
        /// 폰트 정보
        /// </summary>
        public System.Drawing.Font Font
        {
            get
            {
                // Same rule as PartsEntity.Font: a new Font when both a family name and a size are
                // set, and null otherwise.
                if (string.IsNullOrEmpty(FontFamily) == true
                    || FontSize.HasValue == false)
                {
                    return null;
                }

                return new System.Drawing.Font(FontFamily, FontSize.Value);
            }
        }

        #endregion
        #region Constructor
        /// <summary>    
        /// Parts 생성자
        /// </summary>
        public PartsItem()
        {
            // All strings start empty, so CompareTo, Equals and GetHashCode can call methods on
            // them.
            Type = string.Empty;
            Path = string.Empty;            
            FontFamily = string.Empty;
        }

        #endregion
        #region Interface
        /// <summary>
        /// IComparable 구현
        /// </summary>
        public int CompareTo(object obj)
        {
            // An argument of another type becomes null through the as cast and makes the typed
            // overload throw.
            return CompareTo(obj as PartsItem);
        }

        /// <summary>
        /// IComparable 구현
        /// </summary>
        public int CompareTo(PartsItem other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            // Items are ordered only by Type, using culture-sensitive comparison. Two items with
            // the same Type but different paths compare as 0.
            return Type.CompareTo(other.Type);
        }

        /// <summary>
        /// IEquatable 구현
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as PartsItem);
        }

        /// <summary>
        /// IEquatable 구현
        /// </summary>
        public bool Equals(PartsItem other)
        {
            if (((object)other) == null)
            {
                return false;
            }

            // Equality needs all four fields to match. The strings are compared ordinally and
            // case-sensitively, so "Normal" and "NORMAL" differ here even though the button loader
            // treats them alike.
            return Type.Equals(other.Type)
                && Path.Equals(other.Path)
                && FontFamily.Equals(other.FontFamily)
                && FontSize.Equals(other.FontSize);
        }

        /// <summary>
        /// IEquatable 구현
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the XOR of the four fields compared in Equals, so equal items produce
            // equal hashes.
            return Type.GetHashCode()
                ^   Path.GetHashCode()
                ^   FontFamily.GetHashCode()
                ^   FontSize.GetHashCode();
        }

        #endregion

        /// <summary>
        /// IEquatable 구현
        /// </summary>
        public static bool operator ==(PartsItem x, PartsItem y)
        {
            // The cast to object avoids recursing into this operator. Two nulls are equal, and
            // otherwise Equals decides.
            if (((object)x) == null)
            {
                return (object)y == null;
            }

            return x.Equals(y);
        }
        /// <summary>
        /// IEquatable 구현
        /// </summary>
        public static bool operator !=(PartsItem x, PartsItem y)
        {
            // Defined as the negation of ==, so the two operators cannot disagree.
            return !(x == y);
        }
    }

    
}
