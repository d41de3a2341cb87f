/*
 * Marks a property for change tracking by RiverModel; the type selects value comparison or
 * collection observation and defaults to Property.
 */
using System;

namespace DocuBoard.WPF.Utilities;

[AttributeUsage(AttributeTargets.Property)]
public class ChangeObservationAttribute : Attribute
{
    public ChangeObservationAttribute(ChangeObservationType observationType = ChangeObservationType.Property)
    {
        ObservationType = observationType;
    }

    public ChangeObservationType ObservationType { get; }
}
