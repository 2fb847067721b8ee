/*
 * Builds a tree of copy-source directories for a copy dialog. CopySourceViewModel asks a
 * CopyableDirectorySearcher for candidate paths under each root and expands each candidate into
 * its path hierarchy. It then links one CopySourceNodeViewModel per distinct path under the node
 * of its parent directory. The selected node supplies SelectedPath and CanCopy, and
 * CopyableDirectorySpecification re-evaluates CanCopy on each read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// 子孫を複数持つことができるコピー元情報を提供します。
    /// </summary>
    public class CopySourceNodeViewModel : ViewModelBase
    {
        #region Private Fields

        /// <summary>
        /// The full path as the search produced it; Name, IsRootDirectory and IsCopyable are all
        /// derived from it.
        /// </summary>
        private string path;
        /// <summary>
        /// Filled by CopySourceViewModel.BuildNodes; this class only creates the list empty.
        /// </summary>
        private System.ComponentModel.BindingList<CopySourceNodeViewModel> children;

        #endregion

        #region Constructor & Dispose

        /// <summary>
        /// <see cref="CopySourceNodeViewModel"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="path">コピー元パス。</param>
        public CopySourceNodeViewModel(string path)
        {
            this.path = path;
            this.children = new System.ComponentModel.BindingList<CopySourceNodeViewModel>();
        }

        /// <summary>
        /// UltraWinTree が内部で使用するためのコンストラクタです。生成に使用しないでください。
        /// </summary>
        [Obsolete("UltraWinTree が内部で使用するためのコンストラクタです。生成に使用しないでください。", true)]
        public CopySourceNodeViewModel()
        {
            // The Obsolete attribute has its error flag set, so direct use fails to compile; path
            // stays null for instances made this way.
            this.children = new System.ComponentModel.BindingList<CopySourceNodeViewModel>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// ノード名を取得します。
        /// </summary>
        public string Name
        {
            // A root such as E:\ has no directory part, so it is shown whole. Any other path shows
            // only its last segment, e.g. E:\A\B shows B.
            get { return this.IsRootDirectory ? this.path : Path.GetFileName(this.path); }
        }

        /// <summary>
        /// 子孫ノードのコレクションを取得します。
        /// </summary>
        public System.ComponentModel.BindingList<CopySourceNodeViewModel> Children
        {
            get { return this.children; }
        }

        /// <summary>
        /// ノードが表す完全パスを取得します。
        /// </summary>
        public string FullPath
        {
            get { return this.path; }
        }

        /// <summary>
        /// ノードが表すディレクトリがルートであるかどうかを表す値を取得します。
        /// </summary>
        public bool IsRootDirectory
        {
            // Path.GetDirectoryName returns null for a root path, and IsNullOrWhiteSpace treats
            // that null as root.
            get { return string.IsNullOrWhiteSpace(Path.GetDirectoryName(this.path)); }
        }

        /// <summary>
        /// ノードが表すディレクトリがコピー可能かどうかを表す値を取得します。
        /// </summary>
        public bool IsCopyable
        {
            // Evaluated on every read, so the result reflects the directory at that moment rather
            // than when the tree was built.
            get { return CopyableDirectorySpecification.IsSatisfied(this.path); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// 現在のオブジェクトを表す文字列を返します。
        /// </summary>
        /// <returns>
        /// 現在のオブジェクトを表す文字列。
        /// </returns>
        public override string ToString()
        {
            return this.Name;
        }

        #endregion
    }

    /// <summary>
    /// コピーダイアログのビューモデルとして動作します。
    /// </summary>
    public class CopySourceViewModel : ViewModelBase
    {
        #region Private Fields

        /// <summary>
        /// Holds the top-level nodes; a root appears here only when its hierarchy sequence yields
        /// the root path itself.
        /// </summary>
        private System.ComponentModel.BindingList<CopySourceNodeViewModel> nodes;
        private CopySourceNodeViewModel selectedNode;

        #endregion

        #region Constructor & Dispose

        /// <summary>
        /// <see cref="CopySourceViewModel"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="systemSetting">システム設定。</param>
        public CopySourceViewModel(SystemSetting systemSetting)
            : this(systemSetting, GetDefaultDrives())
        {
        }

        /// <summary>
        /// <see cref="CopySourceViewModel"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="systemSetting">システム設定。</param>
        /// <param name="roots">コピーの検索対象となるディレクトリルート。</param>
        public CopySourceViewModel(SystemSetting systemSetting, IEnumerable<string> roots)
        {
            // The whole tree is built synchronously here, and each root is scanned once.
            this.BuildNodes(systemSetting, roots);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// コピー元のディレクトリを表現する子孫ビューモデルを取得します。
        /// </summary>
        public System.ComponentModel.BindingList<CopySourceNodeViewModel> Nodes
        {
            get { return this.nodes; }
        }

        /// <summary>
        /// コピー元として選択されたノードビューモデルを取得または設定します。
        /// </summary>
        public CopySourceNodeViewModel SelectedNode
        {
            get { return this.selectedNode; }
            set
            {
                // Compares by reference, so setting the same node again raises no notification.
                if (!ReferenceEquals(this.selectedNode, value))
                {
                    this.selectedNode = value;
                    this.OnPropertyChanged("SelectedNode");
                }
            }
        }

        /// <summary>
        /// 選択されたコピー元パスを取得します。
        /// </summary>
        public string SelectedPath
        {
            get
            {
                // With no selection, Maybe falls back to an empty string here and to false in
                // CanCopy.
                return this.selectedNode.Maybe(node => node.FullPath, "");
            }
        }

        /// <summary>
        /// 選択されたコピー元のコピー可能状態を取得します。
        /// </summary>
        public bool CanCopy
        {
            get { return this.selectedNode.Maybe(node => node.IsCopyable, false); }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 引数で指定されたディレクトリを調査し、階層構造を構築します。
        /// 階層構造はコピー元として選択可能なノードのみで構成されます。
        /// </summary>
        /// <param name="systemSetting">システム設定。</param>
        /// <param name="roots">調査を行うディレクトリルート。</param>
        private void BuildNodes(SystemSetting systemSetting, IEnumerable<string> roots)
        {
            this.nodes = new System.ComponentModel.BindingList<CopySourceNodeViewModel>();

            // Maps each upper-cased path to its node, so a directory reached from several
            // candidates, in any letter case, gets a single node.
            var lookup = new Dictionary<string, CopySourceNodeViewModel>();
            var searcher = new CopyableDirectorySearcher(systemSetting.SystemType, systemSetting.ServerType);

            foreach (var root in roots)
            {
                var candidates = searcher.Search(root);
                foreach (var candidate in candidates.SelectMany(
                    p => PathUtility.GetHierarchiesPath(p, root)))
                {
                    CopySourceNodeViewModel node;
                    // Paths already seen are skipped, so a shared ancestor such as E:\A for both
                    // E:\A\B and E:\A\C is created and linked only once.
                    if (!lookup.TryGetValue(candidate.ToUpperInvariant(), out node))
                    {
                        node = new CopySourceNodeViewModel(candidate);
                        lookup.Add(candidate.ToUpperInvariant(), node);
                        // A candidate equal to the root, ignoring case, becomes a top-level node.
                        if (string.Equals(root, candidate, StringComparison.InvariantCultureIgnoreCase))
                        {
                            this.nodes.Add(node);
                        }
                        else
                        {
                            // Every other candidate is attached to its parent directory's node,
                            // which must already be in lookup. If the sequence yields a child
                            // before its parent, the indexer throws KeyNotFoundException.
                            string parent = Path.GetDirectoryName(candidate);
                            lookup[parent.ToUpperInvariant()].Children.Add(node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 既定の設定で検索対象となるドライブを列挙します。
        /// </summary>
        /// <returns>ドライブのルートディレクトリの絶対パス。</returns>
        private static IEnumerable<string> GetDefaultDrives()
        {
            // This query is deferred, so drives are checked only when BuildNodes enumerates it. It
            // lists only ready drives, and only removable ones unless
            // RestrictionSetting.IgnoreDriveType is set.
            return from d in DriveInfo.GetDrives()
                   where d.IsReady
                   where DomainContext.RestrictionSetting.IgnoreDriveType
                         || d.DriveType == DriveType.Removable
                   select d.RootDirectory.FullName;
        }

        #endregion
    }
}
