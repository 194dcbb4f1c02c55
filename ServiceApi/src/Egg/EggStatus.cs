namespace ServiceApi.Egg
{
    /// <summary>
    /// Values start at 1, so default(EggStatus), which is 0, matches no member.
    /// </summary>
    public enum EggStatus
    {
        NormalEgg=1,//普通蛋
        EggChanging=2,//砸开中
        SuperEgg=3,//砸开了三个
        None=4,//空
    }

    public enum EggAnimatonStatus
    {
        Play=0,//播放
        Pause=1//暂停
    }
}
