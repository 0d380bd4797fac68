/// <summary>
/// Base of the input events: fires on every frame in which CheckInput holds for the listed inputs.
/// </summary>
public abstract class BaseInputEvent : BaseEvent
{
    public string[] Inputs = new string[] { "Fire1" };

    public void Update()
    {
        if (CheckInput(Inputs))
        {
            ActivateEvent(null);
        }
    }

    protected abstract bool CheckInput(params string[] inputs);
}
