// Замена части библиотеки времени выполнения языка программы (пространство имён PABCSystem_implementation______):
// имена типов языка, принадлежность элемента массиву и недостающая часть ObjectToStringUtils (AppendImpl).
    namespace PABCSystem_implementation______
    {
        public static class PABCSystem_implementation______
        {
            internal static System.Collections.Generic.Dictionary<System.Type, string> type_names =
                new System.Collections.Generic.Dictionary<System.Type, string>
                {
                    { typeof(int), "integer" }, { typeof(double), "real" }, { typeof(bool), "boolean" },
                    { typeof(string), "string" }, { typeof(char), "char" }, { typeof(byte), "byte" },
                    { typeof(long), "int64" }, { typeof(sbyte), "shortint" }, { typeof(short), "smallint" },
                    { typeof(ushort), "word" }, { typeof(uint), "longword" }, { typeof(ulong), "uint64" },
                    { typeof(float), "single" }, { typeof(decimal), "decimal" }, { typeof(object), "object" }
                };

            /// <summary>
            /// Дописывает в поток <paramref name="res">res</paramref> имя типа <paramref name="t">t</paramref> на языке программы.
            /// </summary>
            public static void TypeToTypeNameHelper(System.Type t, System.IO.TextWriter res)
            {
                string name;
                if (type_names.TryGetValue(t, out name))
                {
                    res.Write(name);
                }
                else if (t.IsArray)
                {
                    res.Write("array of ");
                    TypeToTypeNameHelper(t.GetElementType(), res);
                }
                else if (t.IsGenericType)
                {
                    var n = t.Name.IndexOf('`');
                    res.Write(n == -1 ? t.Name : t.Name.Substring(0, n));
                    res.Write('<');
                    var args = t.GetGenericArguments();
                    for (int i = 0; i < args.Length; i++)
                    {
                        if (i != 0) res.Write(ObjectToStringUtils.par_separator);
                        TypeToTypeNameHelper(args[i], res);
                    }
                    res.Write('>');
                }
                else
                {
                    res.Write(t.Name);
                }
            }

            /// <summary>
            /// Возвращает истину, если x является элементом массива a.
            /// </summary>
            public static bool @in<T>(T x, T[] a)
            {
                return System.Array.IndexOf(a, x) != -1;
            }
        }

        public static partial class ObjectToStringUtils
        {
            /// <summary>
            /// Дописывает в поток <paramref name="res">res</paramref> строковое представление объекта <paramref name="o">o</paramref>.
            /// </summary>
            public static void AppendImpl(object o, System.Collections.Generic.Stack<object> prev, System.IO.TextWriter res)
            {
                if (o == null)
                {
                    res.Write("nil");
                    return;
                }
                if (o is string || o is char)
                {
                    res.Write(o);
                    return;
                }
                var d = o as System.Delegate;
                if (d != null)
                {
                    MethodToString(d.Method, false, res);
                    return;
                }
                var t = o.GetType();
                var seq = o as System.Collections.IEnumerable;
                if (seq != null)
                {
                    var is_set = IsGenericSetType(t) || System.Array.Exists(t.GetInterfaces(), IsGenericSetType);
                    res.Write(is_set ? '{' : '[');
                    var n = 0;
                    foreach (var x in seq)
                    {
                        if (n != 0) res.Write(val_sep);
                        if (n == max_seq_len)
                        {
                            res.Write("...");
                            break;
                        }
                        Append(x, prev, res);
                        n++;
                    }
                    res.Write(is_set ? '}' : ']');
                    return;
                }
                var to_string = t.GetMethod("ToString", System.Type.EmptyTypes).DeclaringType;
                if (to_string == typeof(object) || to_string == typeof(System.ValueType))
                {
                    ContentsToString(o, prev, res);
                    return;
                }
                res.Write(o.ToString());
            }
        }
    }
