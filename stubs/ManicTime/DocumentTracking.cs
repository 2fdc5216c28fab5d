// Stand-in for ManicTime's Windows document retriever base: a retriever answers only for the
// processes it checks for.
using System;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;

namespace ManicTime.Client.Tracker.Win.EventTracking.Publishers.ApplicationTracking.Handlers.DocumentTracking;

public enum DocumentCacheOption
{
    Failures
}

[AttributeUsage(AttributeTargets.Class)]
public class DocumentRetreiverAttribute : Attribute
{
    public DocumentCacheOption DocumentCacheOption { get; set; }
}

public abstract class DocumentRetreiverBase : IDocumentRetreiver
{
    public DocumentInfo GetDocumentInfo(ApplicationInfo application)
    {
        return CheckForProcess(application) ? GetDocumentInfo() : null;
    }

    protected abstract bool CheckForProcess(ApplicationInfo application);

    protected abstract DocumentInfo GetDocumentInfo();
}
