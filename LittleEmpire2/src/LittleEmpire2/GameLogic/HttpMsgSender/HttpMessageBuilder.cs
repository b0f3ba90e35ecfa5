/*
 * Creates protobuf request messages whose commonRequest and request members are filled in by
 * reflection, through a single shared instance. BuildCommonMessage stamps the session token,
 * version string and channel, and adds the checksum and config version only once a token exists.
 * BuildLoginMessage instead marks instanceMd5 as specified and attaches a fixed MD5 digest. That
 * digest is computed once when the type is initialised.
 */
using System;
using System.Text;
using System.Reflection;
using System.Security.Cryptography;
using LittleEmpire2.GameLogic.DataSystem;
using rpc;
using LittleEmpire2.GameLogic.Controller;

namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    public class HttpMessageBuilder
    {
        
        private static HttpMessageBuilder instance = new HttpMessageBuilder();
        private static byte[] mockupChecksum;

        private HttpMessageBuilder() { }

        /// <summary>
        /// Runs once at type initialisation, so MockupChecksum is ready before any login message is
        /// built. The value is the 16-byte MD5 of the UTF-8 bytes of the literal.
        /// </summary>
        static HttpMessageBuilder()
        {
            MD5CryptoServiceProvider md5Generator = new MD5CryptoServiceProvider();
            mockupChecksum = md5Generator.ComputeHash(Encoding.UTF8.GetBytes("always-pull".ToString()));   
        }

        public static byte[] MockupChecksum 
        {
            get { return mockupChecksum; }
        }
        public static HttpMessageBuilder Instance
        {
            get {  return instance; }
        }

        public T BuildCommonMessage<T>() where T : class, new()
        {
            PBCommonRequest commonReq;
            T msg = BuildBasicMessage<T>(out commonReq);
            commonReq.token = DataSysUser.Token;
            commonReq.version = "1.1.3";
            commonReq.channel = ChannelDockingManager.Instance.GetCurrentChannel();
            // With a null token (before login), md5, instanceMd5Specified and confVersion keep
            // their defaults.
            if (commonReq.token != null)
            {
                commonReq.md5 = MailController.Instance.CurrentChecksum; 
                commonReq.instanceMd5Specified = false;
                commonReq.confVersion = App.Game.ConfigureMgr.Cfg.version;
            }
            return msg;
        }

        public T BuildLoginMessage<T>() where T : class, new()
        {
            PBCommonRequest commonReq;
            T msg = BuildBasicMessage<T>(out commonReq);
            commonReq.instanceMd5Specified = true;
            commonReq.instanceMd5 = mockupChecksum;
            commonReq.version = "1.1.3";
            return msg;
        }

        /// <summary>
        /// T must expose public properties named commonRequest and request and a nested type named
        /// PBRequest. If the properties are missing, GetProperty returns null and SetValue throws.
        /// If PBRequest is missing, Activator.CreateInstance receives null and throws.
        /// </summary>
        private T BuildBasicMessage<T>(out PBCommonRequest commonRequest) where T : class, new()
        {
            commonRequest = new PBCommonRequest();
            Type msgType = typeof(T);
            T msg = new T();
            //+= commonRequest
            PropertyInfo basicProp = msgType.GetProperty("commonRequest");
            basicProp.SetValue(msg, commonRequest, null);
            //+= request
            Type reqType = msgType.GetNestedType("PBRequest");
            object req = Activator.CreateInstance(reqType);
            PropertyInfo reqProp = msgType.GetProperty("request");
            reqProp.SetValue(msg, req, null);

            return msg;
        }
    }
}
