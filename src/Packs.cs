namespace 安装包主程序.Net_Framework_4._5._2
{
    //安装后运行的命令：标题?命令?是否可见?是否选中
    public struct cmdPack
    {
        public string title;
        public string cmd;
        public string visible;
        public string choosed;
    }

    //快捷方式：名称?描述?目标[:参数]
    public struct shortCutPack
    {
        public string name;
        public string description;
        public string target;
    }
}
