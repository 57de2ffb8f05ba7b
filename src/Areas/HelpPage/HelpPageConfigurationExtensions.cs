/*
 * Extension methods that configure the help page on an HttpConfiguration. One swaps the registered
 * documentation provider service; the other keeps per-media-type sample objects in a dictionary
 * stored under a fixed key in the configuration's Properties.
 */
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Areas.HelpPage
{
    /// <summary>
    /// 帮助页在 HttpConfiguration 上的设置：文档提供者与按媒体类型的示例
    /// </summary>
    public static class HelpPageConfigurationExtensions
    {
        private const string MediaTypeSamplesKey = "TaldaFen.Areas.HelpPage.MediaTypeSamples";

        /// <summary>
        /// 设置 API 说明的文档提供者，ApiExplorer 由它取得每个接口的说明
        /// </summary>
        public static void SetDocumentationProvider(this HttpConfiguration config, IDocumentationProvider documentationProvider)
        {
            // Replace swaps out whatever IDocumentationProvider was registered, so calling this
            // again keeps only the last provider.
            config.Services.Replace(typeof(IDocumentationProvider), documentationProvider);
        }

        /// <summary>
        /// 为某一媒体类型登记示例，保存在配置的 Properties 中
        /// </summary>
        public static void SetSampleForMediaType(this HttpConfiguration config, object sample, MediaTypeHeaderValue mediaType)
        {
            // GetOrAdd creates the dictionary on first use and later calls reuse it; assigning a
            // media type already present overwrites its earlier sample.
            var samples = (Dictionary<MediaTypeHeaderValue, object>)config.Properties.GetOrAdd(MediaTypeSamplesKey, k => new Dictionary<MediaTypeHeaderValue, object>());
            samples[mediaType] = sample;
        }
    }
}
