/*
 * Adds three mobile-only completions to the shared callback handler, and each one receives its
 * result as a raw string message.
 */
namespace Facebook.Unity.Mobile {
    using UnityEngine;

    internal interface IMobileFacebookCallbackHandler : IFacebookCallbackHandler {
        void OnAppInviteComplete(string message);

        void OnFetchDeferredAppLinkComplete(string message);

        void OnRefreshCurrentAccessTokenComplete(string message);
    }
}
