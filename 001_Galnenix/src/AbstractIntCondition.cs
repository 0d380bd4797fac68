/// <summary>
/// Base for conditions on an integer: met when the checked value compares to Integer as
/// Comparison says, for example GreaterOrEqual with Integer 3 is met by 3 and 4.
/// </summary>
public abstract class AbstractIntCondition : AbstractCondition
{
    public enum IntComparison
    {
        Equal,
        NotEqual,
        Less,
        LessOrEqual,
        Greater,
        GreaterOrEqual
    }

    public int Integer = 0;

    public IntComparison Comparison = IntComparison.Equal;

    protected bool CheckInteger(int value)
    {
        switch (Comparison)
        {
            case IntComparison.Equal:
                return value == Integer;
            case IntComparison.NotEqual:
                return value != Integer;
            case IntComparison.Less:
                return value < Integer;
            case IntComparison.LessOrEqual:
                return value <= Integer;
            case IntComparison.Greater:
                return value > Integer;
            case IntComparison.GreaterOrEqual:
                return value >= Integer;
            default:
                return false;
        }
    }
}
