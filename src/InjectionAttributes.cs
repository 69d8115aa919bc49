using System;
using strange.extensions.injector.api;

#region injections
/// <summary>
/// Tag a field or property with this attribute to have it
/// injected by named binding.
/// If not name parameter is passed, attempts to resolve by
/// member name.
/// Setting canBeNull to false causes the injector to throw an
/// error if no dependency is found.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public class Inject : Attribute
{
    /// <summary>
    /// Create an injection marker tag
    /// </summary>
    public Inject()
    { }

    /// <summary>
    /// Create an injection marker tag
    /// </summary>
    /// <param name="n">Optional named binding request. The member resolve semantics will be assumed if not specified.</param>
    public Inject(object n)
    {
        // No constructor sets canBeNull, so it is false unless the property is set in the
        // attribute usage.
        name = n;
    }

    /// <summary>
    /// A keyed token used by the injector when mapping
    /// </summary>
    public Object name { get; set; }

    /// <summary>
    /// Indicates that the injector should throw an error when no dependency is found
    /// </summary>
    public bool canBeNull { get; set; }
}

/// <summary>
/// Carries no data; only its presence on a field or property matters.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public class CanBeNullAttribute : Attribute
{
    public CanBeNullAttribute()
    { }
}
#endregion injections

#region bind keys
/// <summary>
/// Tag an Event or Enum definition with this attribute to
/// automatically create an explicit binding key using the
/// value of the definition
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
public class Name : Attribute
{
    /// <summary>
    /// Define an Event or Enum entry with an index key
    /// </summary>
    /// <param name="n">Value of the enum or event definition.</param>
    public Name(object n)
    {
        // Not inherited, and allowed on fields only.
        name = n;
    }

    /// <summary>
    /// Key value
    /// </summary>
    public object name { get; set; }
}
#endregion bind keys

#region Constructor
/// <summary>
/// Tag a method in a class or object to be called
/// during injector instantiation.
/// Use of &#64;PostConstruct is generally preferred.
/// </summary>
[AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false, Inherited = true)]
public class Construct : Attribute
{
    /// <summary>
    /// Create a constructor marker tag
    /// </summary>
    public Construct()
    { }
}

/// <summary>
/// Tag a method in a class or object to be called
/// during postInject.
/// Use of &#64;PostConstruct is generally preferred.
/// </summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public class PostConstruct : Attribute
{
    /// <summary>
    /// Create a post-construct marker tag
    /// </summary>
    public PostConstruct()
    { }

    /// <summary>
    /// Outline a priority for the creation process
    /// </summary>
    /// <param name="p">The priority value</param>
    public PostConstruct(int p)
    {
        // The parameterless constructor leaves priority at 0.
        priority = p;
    }

    /// <summary>
    /// The priority for firing this post-constructor method
    /// </summary>
    public int priority { get; set; }
}

/// <summary>
/// Tag a method in a class or object to be called
/// during injector destruction.
/// </summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public class Deconstruct : Attribute
{
    /// <summary>
    /// Create a deconstructor marker tag
    /// </summary>
    public Deconstruct()
    { }
}
#endregion Constructor
