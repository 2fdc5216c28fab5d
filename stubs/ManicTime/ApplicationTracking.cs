// Stand-in for ManicTime's application tracking types: the application in front and the
// document a retriever reports for it.
namespace ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;

public interface IDocumentRetreiver
{
    DocumentInfo GetDocumentInfo(ApplicationInfo application);
}

public class ApplicationInfo
{
    public string ProcessName { get; set; }
}

public class DocumentInfo
{
    public string DocumentGroupName { get; set; }

    public string DocumentName { get; set; }

    public string DocumentType { get; set; }
}
