/*
 * Declares the same three completions as the mobile callback handler, but each one receives a
 * ResultContainer instead of a raw string.
 */
namespace Facebook.Unity.Mobile {
    using UnityEngine;

    internal interface IMobileFacebookResultHandler : IFacebookResultHandler {
        void OnAppInviteComplete(ResultContainer resultContainer);

        void OnFetchDeferredAppLinkComplete(ResultContainer resultContainer);

        void OnRefreshCurrentAccessTokenComplete(ResultContainer resultContainer);
    }
}
