/*
 * Reads a recording log text file one line at a time, turning each line of ten comma-separated
 * fields into a RecordingLog. OpenRecordingLog must run first; it closes any earlier file and
 * opens the new one for reading while still letting other processes write to it. ReadRecordingLog
 * is then called once per entry, and after a false return GetLastError tells why; the error field
 * is set on failures and never cleared on success. CloseReader or Dispose releases the reader and
 * the stream.
 */
using System;
using System.IO;
using System.Threading;

namespace VV
{
 class RecordingLogReader : IDisposable
 {
  private System.IO.FileStream		fileStream = null; 
  private System.IO.StreamReader	streamReader = null; 
  private RecordingLogError		recordingLogError;
  private int maxNumOfRecordingLog = Global.MAX_NUM_OF_RECORDING_LOG;

  public RecordingLogReader(int maxNumOfRecordingLog)
  {
   this.maxNumOfRecordingLog = maxNumOfRecordingLog;
  }

  public bool OpenRecordingLog(string filePath)
  {
   try
   {
    this.CloseReader();
    this.fileStream = System.IO.File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
    this.streamReader = new System.IO.StreamReader(this.fileStream);
    return true;
   }
   catch (Exception e)
   {
    MelveTix.AsyncLogWriter.logCatch(this, e);
    this.recordingLogError = RecordingLogError.ERR_CANNOT_OPEN_FILE;
    return false;
   }
  }

  public RecordingLogError GetLastError()
  {
   return this.recordingLogError;
  }

  public enum RecordingLogError
  {
   ERR_NONE = 0,
   ERR_CANNOT_OPEN_FILE = 1,
   ERR_INCORRECT_LINE_LEN = 2,
   ERR_CANNOT_DECODE_DATA = 3,
   ERR_CANNOT_DECODE_DATETIME = 4,
   ERR_RECORDING_LOG_FILE_IS_INCORRECT = 5,
  }

  /// <summary>
  /// At the end of the data it waits 500 ms and tries again, up to five times or about 2.5 seconds,
  /// before failing with ERR_RECORDING_LOG_FILE_IS_INCORRECT; a line without exactly ten fields
  /// gives ERR_INCORRECT_LINE_LEN, and a number that won't parse gives ERR_CANNOT_DECODE_DATA.
  /// </summary>
  public bool ReadRecordingLog(ref RecordingLog log)
  {
   try
   {
    int skipCount = 0;
    do
    {
     string thisLine = this.streamReader.ReadLine();
     if (thisLine != null)
     {
      string[] splText = thisLine.Split(',');
      if (splText.Length == 10)
      {
       log.startDateTime = DecodeSDKDateTimeFormat(splText[0]);
       log.endDateTime = DecodeSDKDateTimeFormat(splText[1]);
       log.camMask = long.Parse(splText[2]);
       log.alarmMask = long.Parse(splText[3]);
       log.alarmTamperMask = long.Parse(splText[4]);
       log.motionMask = long.Parse(splText[5]);
       log.videoLossMask = long.Parse(splText[6]);
       log.otherEventMask = int.Parse(splText[7]);
       log.remarkIdx = int.Parse(splText[8]);
       log.audioChannelIdx = long.Parse(splText[9]);
       return true;
      }
      else
      {
       this.recordingLogError = RecordingLogError.ERR_INCORRECT_LINE_LEN;
       return false;
      }
     }
     else
     {
      skipCount++;
      Thread.Sleep(500);
      if (skipCount >= 5)
      {
       this.recordingLogError = RecordingLogError.ERR_RECORDING_LOG_FILE_IS_INCORRECT;
       return false;
      } 
     }
    } while (skipCount < 5);
    return false;
   }
   catch (Exception e)
   {
    this.recordingLogError = RecordingLogError.ERR_CANNOT_DECODE_DATA;
    MelveTix.AsyncLogWriter.logCatch(this, e);
    return false;
   }
  }

  /// <summary>
  /// Reads fixed offsets, with hour, minute and second at 0, 3 and 6 and then day, month and
  /// four-digit year at 9, 12 and 15, so time comes before date; on failure it records
  /// ERR_CANNOT_DECODE_DATETIME and returns the current time, and the line still counts as read.
  /// </summary>
  private System.DateTime DecodeSDKDateTimeFormat(string text)
  {
   try
   {
    int hour = int.Parse(text.Substring(0, 2));
    int min = int.Parse(text.Substring(3, 2));
    int sec = int.Parse(text.Substring(6, 2));
    int day = int.Parse(text.Substring(9, 2));
    int mon = int.Parse(text.Substring(12, 2));
    int year = int.Parse(text.Substring(15, 4));

    return new DateTime(year, mon, day, hour, min, sec);
   }
   catch (Exception e)
   {
    this.recordingLogError = RecordingLogError.ERR_CANNOT_DECODE_DATETIME;
    Console.WriteLine(e.Message);
   }
   return DateTime.Now;
  }

  public void CloseReader()
  {
   if (this.streamReader != null)
   {
    this.streamReader.Close();
    this.streamReader = null;
   }
   if (this.fileStream != null)
   {
    this.fileStream.Close();
    this.fileStream = null;
   }
  }

  public void Dispose()
  {
   if (this.streamReader != null)
   {
    this.streamReader.Dispose();
    this.streamReader = null;
   }
   if (this.fileStream != null)
   {
    this.fileStream.Dispose();
    this.fileStream = null;
   }
  }
 }
}
