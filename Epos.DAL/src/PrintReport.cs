/*
 * Prints a ReportViewer LocalReport by rendering it to EMF pages, each saved as a file under the
 * application's Print\ReportLog folder, and then drawing those pages onto a PrintDocument. Export
 * is the entry point: it resets the static stream list that CreateStream fills during rendering,
 * rewinds every stream, and sets the page index that PrintPage advances on each page event. Every
 * step appends progress to PdfDownLog.log in the application base folder. The list and index are
 * static and shared, so one export must finish before the next begins.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using Microsoft.Reporting.WinForms;

public class PrintReport
{
    private static int m_currentPageIndex;
    private static IList<Stream> m_streams;
    private static string filePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
    private static readonly Random m_random = new Random();

    public static void Export(LocalReport report, string printerName)
    {
        SaveLog("test 1");
        // Asks for EMF output on an A4 page, 210 by 297 mm, with all margins set to zero.
        string deviceInfo =
            "<DeviceInfo>  <OutputFormat>EMF</OutputFormat>  <PageWidth>210mm</PageWidth>  <PageHeight>297mm</PageHeight>  <MarginTop>0mm</MarginTop>  <MarginLeft>0mm</MarginLeft>  <MarginRight>0mm</MarginRight>  <MarginBottom>0mm</MarginBottom></DeviceInfo>";
        m_streams = new List<Stream>();
        try
        {
            SaveLog("report.Render start");
            Warning[] warnings;
            report.Render("Image", deviceInfo, CreateStream, out warnings);
            SaveLog("report.Render end");
        }
        catch (Exception ex)
        {
            SaveLog(ex.Message);
            Exception inner = ex.InnerException;
            while (inner != null)
            {
                string message = inner.Message;
                inner = inner.InnerException;
                SaveLog(message);
            }
        }
        // Writing leaves each stream positioned at its end. Rewinding lets Metafile read each page
        // from the start.
        foreach (Stream stream in m_streams)
        {
            stream.Position = 0;
        }
        m_currentPageIndex = 0;
        Print(printerName);
    }

    private static Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
    {
        SaveLog("CreateStream start");
        // The Print\ReportLog folder must already exist, because FileStream does not create
        // directories. The random suffix runs from 1000 to 9998 and separates pages created within
        // the same second; hh is the 12-hour clock.
        string fileName = string.Concat(filePath, "Print\\ReportLog\\", DateTime.Now.ToString("yyyyMMddhhmmss"),
            m_random.Next(1000, 9999), ".", fileNameExtension);
        Stream stream = new FileStream(fileName, FileMode.Create);
        // Each stream stays open in m_streams so that PrintPage can read it back later.
        m_streams.Add(stream);
        SaveLog("stream:" + stream.Length);
        SaveLog("CreateStream end");
        return stream;
    }

    private static void Print(string printerName)
    {
        try
        {
            SaveLog("Print start");
            if (m_streams == null || m_streams.Count == 0)
                return;

            PrintDocument printDoc = new PrintDocument();
            // An empty name leaves the PrintDocument on the system default printer.
            if (printerName.Length > 0)
                printDoc.PrinterSettings.PrinterName = printerName;

            SaveLog("printDoc.PrinterSettings.IsValid:" + printDoc.PrinterSettings.IsValid);
            // An invalid printer is only logged, and the caller gets no exception.
            if (!printDoc.PrinterSettings.IsValid)
            {
                string msg = string.Format("Can't find printer " + printerName);
                SaveLog("msg:" + msg);
            }
            else
            {
                SaveLog("1");
                SaveLog(printDoc.PrinterSettings.PrinterName);
                printDoc.PrintPage += PrintPage;
                printDoc.Print();
            }
        }
        catch (Exception ex)
        {
            SaveLog(ex.Message);
        }
    }

    private static void PrintPage(object sender, PrintPageEventArgs ev)
    {
        try
        {
            // Each page event draws the next stored page at the origin, scaled to 740 by 1046.
            // With 3 pages the index goes to 1, 2 and then 3, and the third event sets
            // HasMorePages to false.
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
            ev.Graphics.DrawImage(pageImage, 0, 0, 740, 1046);
            m_currentPageIndex++;
            ev.HasMorePages = m_currentPageIndex < m_streams.Count;
        }
        catch (Exception ex)
        {
            SaveLog(ex.Message);
        }
    }

    private static void SaveLog(string text)
    {
        // Opens the log in append mode for every message and writes a blank line, the current time
        // and the text.
        using (StreamWriter writer = new StreamWriter(filePath + "\\PdfDownLog.log", true))
        {
            writer.WriteLine("");
            writer.WriteLine(DateTime.Now);
            writer.WriteLine(text);
        }
    }
}
