// Замена части библиотеки времени выполнения языка программы (пространство имён PABCSystem):
// множество NewSet<T> и система ввода IOStandardSystem, только с теми членами, которые вызывает программа.
    namespace PABCSystem
    {
        /// <summary>
        /// Множество: хранит свои элементы.
        /// </summary>
        public struct NewSet<T>
        {
            public System.Collections.Generic.HashSet<T> _elements;

            public NewSet(params T[] elements)
            {
                _elements = new System.Collections.Generic.HashSet<T>(elements);
            }

            /// <summary>
            /// Делает множество пустым, если в нём ещё нет элементов.
            /// </summary>
            public void df()
            {
                if (_elements == null) _elements = new System.Collections.Generic.HashSet<T>();
            }

            /// <summary>
            /// Присваивает множеству a собственную копию элементов множества b.
            /// </summary>
            public static void op_Assign(ref NewSet<T> a, NewSet<T> b)
            {
                b.df();
                a._elements = new System.Collections.Generic.HashSet<T>(b._elements);
            }

            /// <summary>
            /// Возвращает истину, если x принадлежит множеству s.
            /// </summary>
            public static bool @in(T x, NewSet<T> s)
            {
                return s._elements != null && s._elements.Contains(x);
            }
        }

        /// <summary>
        /// Стандартная система ввода: читает символы и строки из System.Console.In.
        /// </summary>
        public class IOStandardSystem
        {
            /// <summary>
            /// Код следующего символа без его извлечения, -1 в конце ввода.
            /// </summary>
            public virtual int peek()
            {
                return System.Console.In.Peek();
            }

            public virtual char read_symbol()
            {
                return (char)System.Console.In.Read();
            }

            public virtual string ReadLine()
            {
                return System.Console.In.ReadLine();
            }
        }
    }
