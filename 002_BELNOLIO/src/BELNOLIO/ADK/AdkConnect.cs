/*
 * Opens the accounting system's programming interface for a company, either with a user name and
 * password (AdkConnect2) or without them (AdkConnect1). Both return the API's error code instead
 * of throwing. AdkConnectionException carries the company and common files folder that a failed
 * open concerned.
 */
using System;
using System.Security;
using BeltaVex.Helpers;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using AdkNet4Wrapper;


namespace BELNOLIO.Adk
{
    public class AdkConnect2
    {

        /// <summary>
        /// The adk open2.
        /// </summary>
        /// <param name="commonfiles">
        /// The commonfiles.
        /// </param>
        /// <param name="ftg">
        /// The ftg_ini.
        /// </param>
        /// <param name="username">
        /// The user name.
        /// </param>
        /// <param name="password">
        /// The password.
        /// </param>
        /// <returns>
        /// The <see cref="Api.ADKERROR"/>.
        /// </returns>
        [HandleProcessCorruptedStateExceptions]
        public static Api.ADKERROR Open(string commonfiles, string ftg, string username, string password)
        {
            // The API takes its arguments by ref. They are this method's own parameter copies, so
            // anything the call writes back never reaches the caller's variables.
            return AdkNet4Wrapper.Api.AdkOpen2(ref commonfiles, ref ftg, ref username, ref password);
        }
    }

    public class AdkConnect1
    {

        [HandleProcessCorruptedStateExceptions]
        public static Api.ADKERROR Open(string commonfiles, string ftg)
        {
            return AdkNet4Wrapper.Api.AdkOpen(ref commonfiles, ref ftg);
        }
    }

    [Serializable]
    public class AdkConnectionException : Exception
    {

        public AdkConnectionException()
        {
        }

        public AdkConnectionException(string message)
            : base(message)
        {
        }

        public AdkConnectionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Reads back what GetObjectData wrote.
        /// </summary>
        protected AdkConnectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Company = info.GetString("Company");
            CommonFiles = info.GetString("CommonFiles");
        }

        public string Company { get; set; }
        public string CommonFiles { get; set; }

        /// <summary>
        /// Company and CommonFiles are added to the serialized data next to the base exception's
        /// fields, under keys that match their property names.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Company", Company);
            info.AddValue("CommonFiles", CommonFiles);
        }
    }
}
