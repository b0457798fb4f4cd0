using System.ComponentModel.DataAnnotations;

namespace BradeRia.Helpers.Attributes
{
    /// <summary>
    /// A text that must be a whole number from Minimum to Maximum.
    /// </summary>
    public class IntegerValidationAttribute(int minimum, int maximum) : ValidationAttribute($"{minimum} - {maximum}")
    {
        public int Minimum { get; } = minimum;

        public int Maximum { get; } = maximum;

        public override bool IsValid(object value) =>
            int.TryParse(value?.ToString(), out int number) && number >= Minimum && number <= Maximum;
    }
}
