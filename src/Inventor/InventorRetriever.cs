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
        return application.ProcessName.Equals("Inventor", StringComparison.OrdinalIgnoreCase);
    }

    protected override DocumentInfo GetDocumentInfo()
    {
        dynamic? val = null;
        try
        {
            val = new ComInstanceInformation("Inventor.Application").ComObject;

            var activeDocument = ReflectionDynamicWrapperExtension.ToDynamic(val).ActiveDocument;
            var val2 = ReflectionDynamicWrapperExtension.ToDynamic(activeDocument).FullFileName;
            if (string.IsNullOrEmpty(val2))
            {
                return null;
            }

            var val3 = new DocumentInfo();
            val3.DocumentGroupName = (string)Path.GetDirectoryName(val2);
            val3.DocumentName = (string)val2;
            val3.DocumentType = "Name";
            return val3;
        }
        finally
        {
            if (val != null)
            {
                Marshal.ReleaseComObject(val);
            }
        }
    }
}
