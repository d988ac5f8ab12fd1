public enum EnumStateGame
{
    Menu,
    Play,
    Pause
}
