/*
 * Declares plain data classes whose public fields hold version-check, join and authentication
 * values plus one per-language message. Fields in the three non-serializable classes carry
 * defaults, mostly 0 or empty strings, so an unset field reads as that default rather than null.
 */
namespace BRATAZA
{
    using Facebook.Unity;
    using System;
    using UnityEngine;
    using UnityEngine.Networking;

    public class CheckVersionPhp
    {
        public int errorCode = 0;
        public string errorMsg = string.Empty;
        public string deviceString = string.Empty;
        public int deviceOSType = 0;
        public int minAppVersionNum = 0;
        public string minAppVersion = string.Empty;
        public int curAppVersionNum = 0;
        public string currAppVersion = string.Empty;
        public int recomAppVersionNum = 0;
        public string recomAppVersion = string.Empty;
        public int serviceStatus = 0;
        public int maintenanceRemainingTime = 0;
        public string serviceZone = string.Empty;
        public int storeType = 0;
        public string storeURL = string.Empty;
        public string baseURL = string.Empty;
        public string supportURL = string.Empty;
        public string helpURL = string.Empty;
        public int mobileResourceVersion = 0;
        public string mobileResourceURL = string.Empty;
        public string mobileAssetBundleUrl = string.Empty;
        public string serverIP = string.Empty;
        public int serverPort = 0;
        public string fbScope = string.Empty;
        public string localBillingUrl = string.Empty;
        public string clientIP = string.Empty;
        public int wsGatewayPort = 0;
        public string wsGatewayIP = string.Empty;
        /// <summary>
        /// The only numeric field here with a non-zero default: an unset value reads as 60, not 0.
        /// </summary>
        public int paymentPHP = 60;
        public string fbPermision = string.Empty;

    }

    /// <summary>
    /// The only class marked [Serializable], and its fields have no initializers, so any language
    /// not filled in stays null rather than empty.
    /// </summary>
    [Serializable]
    public class AdminRealTimeMsg
    {
        public string _en;
        public string _it;
        public string _de;
        public string _fr;
        public string _ko;
    }



    public class JoinMobilePhp
    {
        public int errorCode;
        public int accountSite;
        public string test = string.Empty;
        public string uid = string.Empty;
        public string pOdinAccessToken = string.Empty;
        /// <summary>
        /// udid defaults to "0" here and in AuthMobilePhp, so an unset value is "0" rather than an
        /// empty string.
        /// </summary>
        public string udid = "0";
        public bool isFBSwitched;
    }

    public class AuthMobilePhp
    {
        public int errorCode;
        public int accountSite;
        public int accountStatus;
        public string uid = string.Empty;
        public string pOdinAccessToken = string.Empty;
        public string odinAccessToken = string.Empty;
        public string udid = "0";
        public int webAccessKey;
    }
}
