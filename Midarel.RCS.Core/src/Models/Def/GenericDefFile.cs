/*
 * Reads a definition file into objects of any type that has a parameterless constructor. The named
 * template section supplies the encoding, the comment prefix, the separator and the property that
 * each column fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VALRIVIA.Framework.Util;
using Midarel.Entity;

namespace Midarel.RCS.Models.Def
{
    /// <summary>
    /// テンプレートの節（定義名）の項目順に、定義ファイルの各行を任意の型のプロパティへ読み込みます。
    /// </summary>
    public class GenericDefFile : DefFile
    {
        /// <summary>初期化処理。</summary>
        /// <param name="systemType">システム区分。</param>
        /// <param name="serverType">サーバー区分。</param>
        public GenericDefFile(SystemTypes systemType, ServerTypes serverType)
            : base(systemType, serverType)
        {
        }

        /// <summary>
        /// 定義ファイルのコメントでも空でもない各行を <typeparamref name="T"/> として読み込みます。
        /// </summary>
        /// <param name="filePath">定義ファイルのパス。</param>
        /// <param name="sectionName">テンプレートの定義名。</param>
        public IEnumerable<T> Read<T>(string filePath, string sectionName) where T : new()
        {
            // The method is an iterator, so the template lookup and the file read happen only when
            // the result is enumerated, and again on each enumeration.
            var template = this.Templates.GetTemplate(sectionName);
            var lines = System.IO.File.ReadAllLines(filePath, template.GetAdjustedEncoding());
            foreach (var line in lines.Where(s => !string.IsNullOrWhiteSpace(s) && !s.StartsWith(template.LineComment)))
            {
                var result = new T();
                // StringSplitOptions.None keeps empty fields, so positions stay aligned; for
                // example, "1,,A" gives three fields.
                var fields = line.Split(new[] { template.Separator }, StringSplitOptions.None);
                for (int i = 0; i < fields.Length; i++)
                {
                    // Fields map to template items by position. The i-th field goes to the i-th
                    // item's property, after ConvertValueInvariant converts it to that item's
                    // type.
                    var property = template.GetTemplate(FormatAreas.Items, i);
                    var value = this.ConvertValueInvariant(fields[i], property.Type);
                    ReflectionUtils.SetPropertyValue(property.Value, result, value);
                }
                yield return result;
            }
        }
    }
}
