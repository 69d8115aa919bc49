using System;
using strange.extensions.injector.api;

/// <summary>
/// Tag a class as an implementer of another class or
/// interface. This will automatically bind the implemented
/// as well as the default implementation.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
public class Implements : Attribute
{
    // empty implements
    public Implements()
    { }

    // implementation by reflected default with single context
    public Implements(InjectionBindingScope scope)
    {
        // Name and DefaultInterface stay null.
        Scope = scope;
    }

    // default implements and scope
    public Implements(Type t, InjectionBindingScope scope = InjectionBindingScope.SINGLE_CONTEXT)
    {
        // Scope defaults to SINGLE_CONTEXT when it is not given.
        DefaultInterface = t;
        Scope = scope;
    }

    // implements with scope and name
    public Implements(InjectionBindingScope scope, object name)
    {
        // DefaultInterface stays null here.
        Scope = scope;
        Name = name;
    }

    // default for both name and scope
    public Implements(Type t, InjectionBindingScope scope, object name)
    {
        DefaultInterface = t;
        Name = name;
        Scope = scope;
    }

    /// <summary>
    /// The name of the binding
    /// </summary>
    public object Name { get; set; }

    /// <summary>
    /// The default interface bound to the implementer
    /// </summary>
    public Type DefaultInterface { get; set; }

    /// <summary>
    /// The scope within which this object will function and
    /// respond to injections and similar functions
    /// </summary>
    public InjectionBindingScope Scope { get; set; }
}

/// <summary>
/// Tag an interface with a default implementation.
/// </summary>
[AttributeUsage(AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
public class ImplementedBy : Attribute
{
    /// <summary>
    /// Only one ImplementedBy is allowed per interface, unlike Implements, which a class may carry
    /// several times.
    /// </summary>
    public ImplementedBy(Type t, InjectionBindingScope scope = InjectionBindingScope.SINGLE_CONTEXT)
    {
        DefaultType = t;
        Scope = scope;
    }

    /// <summary>
    /// Set the default type for the injections of the
    /// tagged object
    /// </summary>
    public Type DefaultType { get; set; }

    /// <summary>
    /// Scope within which any injections into ImplementedBy objects will be bound
    /// </summary>
    public InjectionBindingScope Scope { get; set; }
}
