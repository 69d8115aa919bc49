using System;

/// <summary>
/// Tag a class as the mediator of another class.
/// This will automatically map the mediated and its mediator.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
public class MediatedBy : Attribute
{
    /// <summary>
    /// Define a mediator for a View.
    /// </summary>
    /// <param name="t">Mediator that responds to mediation life cycle signals and conducts initial injections</param>
    public MediatedBy(System.Type t)
    {
        // A view may carry several MediatedBy tags.
        MediatorType = t;
    }

    /// <summary>
    /// The Mediator type
    /// </summary>
    public System.Type MediatorType { get; set; }
}

/// <summary>
/// Tag a class as the mediator of another class.
/// This will automatically map the mediated and its mediator.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
public class Mediates : Attribute
{
    /// <summary>
    /// Define the View for which this class is a Mediator
    /// </summary>
    /// <param name="t">The View that is to be mediated</param>
    public Mediates(System.Type t)
    {
        // A class carries at most one Mediates, so it mediates a single view type.
        ViewType = t;
    }

    /// <summary>
    /// The View type
    /// </summary>
    public System.Type ViewType { get; set; }
}
