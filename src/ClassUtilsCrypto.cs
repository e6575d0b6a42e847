/*
 * Computes the MD5 digest of a byte array through the .NET MD5 class; MD5Hash is an instance
 * method, so callers create a ClassUtilsCrypto first.
 */
using System;
using System.Security.Cryptography;

namespace RS08Application
{
    /*---------------------------------------------------------------------------------------*/
    /*                                                                                       */
    /* ClassUtilsCrypto()                                                                    */
    /*                                                                                       */
    /*---------------------------------------------------------------------------------------*/
    public class ClassUtilsCrypto
    {
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* MD5Hash()                                                                             */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        /// <summary>
        /// The 16-byte MD5 of data, which the device checks against the image it stored.
        /// </summary>
        public byte[] MD5Hash(byte[] data)
        {
            // A fresh MD5 object per call is disposed on return, so no hash state carries over
            // between images.
            using (MD5 md5 = MD5.Create())
            {
                // The whole array is hashed; a null array makes ComputeHash throw
                // ArgumentNullException.
                return md5.ComputeHash(data);
            }
        }
    }
}
