/*
 * Field kinds numbered from zero, so a default FieldKind value is Text.
 */
namespace Sydavex.Views;

public enum FieldKind
{
    Text = 0,
    Multiline = 1,
    Money = 2,
    Number = 3,
    Bool = 4,
    Choice = 5,
    Date = 6,
    Phone = 7,
    Password = 8,
    Latin = 9,
}
