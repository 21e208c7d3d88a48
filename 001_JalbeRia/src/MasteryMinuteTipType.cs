namespace JalbeRia
{
    public enum MasteryMinuteTipType
    {
        Normal,
        Urgent
    }
}
