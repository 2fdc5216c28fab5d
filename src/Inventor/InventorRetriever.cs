/*
 * Reports the file open in a running Inventor process as a tracked document. The base class first
 * asks whether a process matches by name, then calls GetDocumentInfo, which reads the active
 * document's path over COM and turns it into a DocumentInfo. The COM reference is released in a
 * finally block whenever one was obtained.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;
using ManicTime.Client.Tracker.Win.EventTracking.Publishers.ApplicationTracking.Handlers.DocumentTracking;
using Finkit.ManicTime.Common.Win32.COM;

namespace Plugins.AutoDeskInventor;

[DocumentRetreiver(DocumentCacheOption = DocumentCacheOption.Failures)]
public class InventorRetriever : DocumentRetreiverBase
{
    private const uint RpcServerCallRetryLater = 2147549450u;

    private readonly Dictionary<string, DocumentInfo> cachedInfos = new Dictionary<string, DocumentInfo>();

    protected override bool CheckForProcess(ApplicationInfo application)
    {
        // Matching is case-insensitive and uses the process name only, so "inventor" and
        // "INVENTOR" both match.
        return application.ProcessName.Equals("Inventor", StringComparison.OrdinalIgnoreCase);
    }

    protected override DocumentInfo GetDocumentInfo()
    {
        dynamic inventor = null;
        try
        {
            inventor = new ComInstanceInformation("Inventor.Application").ComObject;

            var activeDocument = ReflectionDynamicWrapperExtension.ToDynamic(inventor).ActiveDocument;
            var fullFileName = ReflectionDynamicWrapperExtension.ToDynamic(activeDocument).FullFileName;
            // If the active document has a null or empty path, no document is reported.
            if (string.IsNullOrEmpty(fullFileName))
            {
                return null;
            }

            // For C:\Parts\bracket.ipt, the group is C:\Parts and the name is the full path.
            return new DocumentInfo
            {
                DocumentGroupName = Path.GetDirectoryName(fullFileName),
                DocumentName = fullFileName,
                DocumentType = "Name"
            };
        }
        finally
        {
            // This guard is needed because inventor stays null if getting the COM object throws.
            // The release also runs when a property read throws or null is returned.
            if (inventor != null)
            {
                Marshal.ReleaseComObject(inventor);
            }
        }
    }
}
