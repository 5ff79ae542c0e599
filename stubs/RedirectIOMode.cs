// Замена части библиотеки времени выполнения языка программы (режим перенаправленного ввода-вывода):
// сигнал среде, в которой запущена программа, о том, что программа ждёт ввода.
    namespace __RedirectIOMode_implementation______
    {
        public static class __RedirectIOMode_implementation______
        {
            /// <summary>
            /// Метка запроса на ввод, которую программа пишет в стандартный вывод.
            /// </summary>
            public const string ReadRequestMarker = "[READ REQUEST]";

            public static bool ReadlnSignalSended;

            public static char LastReadSymbol;

            /// <summary>
            /// Сообщает среде, что программа ждёт ввода.
            /// </summary>
            public static void SendReadlnRequest()
            {
                System.Console.Out.Write(ReadRequestMarker);
                System.Console.Out.Flush();
                ReadlnSignalSended = true;
            }
        }
    }
