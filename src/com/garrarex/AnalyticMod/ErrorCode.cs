/*
 * Defines the module's error codes and an English message for each. The enum numbers its members
 * in declaration order from zero. The translation method builds a new lookup table on every call,
 * with one entry for each of the thirteen codes.
 */
using System;
using System.Collections.Generic;

namespace com.garrarex.AnalyticMod
{
    /// <summary>
    /// Error Code for unit AnalyticMod 
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// Only kNoError has an explicit value; the others count up from 1 in declaration order, so
        /// inserting a member in the middle shifts the number of every member after it.
        /// </summary>
        kNoError = 0,
        kIndexOutOfBound,
        kSiteNotInit,
        kSiteInvalidSerial,
        kSiteInvalidPwd,
        kSiteInvalidUrl,
        kSiteNotFound,
        kKeyInUsed,
        kEngineOpenError,
        kEngineInUsed,
        kKeyNotFound,
        kEngineLicenseFailed,
        /// <summary>
        /// A new member also needs an entry in getTransDictionary, or looking it up with the
        /// dictionary indexer throws KeyNotFoundException.
        /// </summary>
        kLowFrameRate,
    }
    
    public class ErrorCodeTranslate
    {
        /// <summary>
        /// Get english translate Dictionary.
        /// </summary>
        public static Dictionary<ErrorCode, string> getTransDictionary()
        {
            // A fresh dictionary is built per call, so a caller that edits its copy does not
            // affect other callers. Dictionary.Add throws ArgumentException if the same code is
            // added twice.
            Dictionary<ErrorCode, string> dict = new Dictionary<ErrorCode, string>();
            dict.Add( ErrorCode.kNoError, "No Error" );
            dict.Add( ErrorCode.kIndexOutOfBound, "Index out of boundary" );
            dict.Add( ErrorCode.kSiteNotInit, "Site not initialized" );
            dict.Add( ErrorCode.kSiteInvalidSerial, "Invaid serial number" );
            dict.Add( ErrorCode.kSiteInvalidPwd, "Invalid site password" );
            dict.Add( ErrorCode.kSiteInvalidUrl, "Invalid url IP / sureLINK" );
            dict.Add( ErrorCode.kSiteNotFound, "Site not found" );
            dict.Add( ErrorCode.kKeyInUsed, "Key in used" );
            dict.Add( ErrorCode.kEngineOpenError, "Analytic engine open error" );
            dict.Add( ErrorCode.kEngineInUsed, "Engine is in used" );
            dict.Add( ErrorCode.kKeyNotFound, "Key not found" );
            dict.Add( ErrorCode.kEngineLicenseFailed, "Analytic engine license not registered" );
            dict.Add( ErrorCode.kLowFrameRate, "Low Frame Rate" );

            return dict;
        }
    }
}
