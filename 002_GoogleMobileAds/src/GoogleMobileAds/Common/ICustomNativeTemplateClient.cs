using System.Collections.Generic;
using GoogleMobileAds;

namespace GoogleMobileAds.Common
{
    // Interface for custom native template ad client.
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Accessors read assets of one loaded custom native template ad by key.
        /// </summary>
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
