using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Util
{
    /// <summary>
    /// 封装TransConvert对象
    /// </summary>
    /// <typeparam name="TSource">转换对象类型</typeparam>
    /// <typeparam name="TTarget">目标类型</typeparam>
    public static class TransConvert<TSource, TTarget>
       where TSource : class
       where TTarget : class
    {

        /// <summary>
        /// 转换对象
        /// </summary>
        public static readonly Func<TSource, TTarget> Trans;

        /// <summary>
        /// 静态构造函数
        /// </summary>
        static TransConvert()
        {
            // Each distinct TSource/TTarget pair gets its own static field and constructor, so the
            // mapping is built and compiled once per pair and then reused.
            if (TransConvert<TSource, TTarget>.Trans == null)
            {
                // If the mapping cannot be built, the exception surfaces as a
                // TypeInitializationException on first use. This happens, for example, when
                // TTarget has no public parameterless constructor for Expression.New.
                TransConvert<TSource, TTarget>.Trans = TransConvert<TSource, TTarget>.GetMap();
            }
        }

        /// <summary>
        /// 构造转换对象
        /// </summary>
        /// <returns>转换对象</returns>
        private static Func<TSource, TTarget> GetMap()
        {
            Type sourceType = typeof(TSource);
            Type targetType = typeof(TTarget);

            // The compiled delegate's single parameter. Every property read in the tree starts
            // from it.
            var parameterExpression = Expression.Parameter(sourceType, "p");
            var result = GetExpression(parameterExpression, sourceType, targetType);

            var lambda = Expression.Lambda<Func<TSource, TTarget>>(result, parameterExpression);
            return lambda.Compile();
        }

        /// <summary>
        /// 获取表达式
        /// </summary>
        /// <param name="parameterExpression">参数表达式</param>
        /// <param name="sourceType">转换对象类型</param>
        /// <param name="targetType">目标类型</param>
        /// <param name="building">正在构造的外层目标类型</param>
        /// <returns>表达式</returns>
        private static MemberInitExpression GetExpression(Expression parameterExpression, Type sourceType, Type targetType, HashSet<Type> building = null)
        {
            var memberBindingList = new List<MemberBinding>();
            building = new HashSet<Type>(building ?? Enumerable.Empty<Type>()) { targetType };

            // Only writable target properties whose type is public are considered. Properties with
            // no matching source name are simply left at their default.
            foreach (var item in targetType.GetProperties().Where
                (x => x.PropertyType.IsPublic && x.CanWrite))
            {
                PropertyInfo sourceProperty = sourceType.GetProperty(item.Name);
                // The source property must have the same name, be readable, and have a
                // non-public-free type.
                if (sourceProperty != null && sourceProperty.CanRead && !sourceProperty.PropertyType.IsNotPublic)
                {
                    var property = Expression.Property(parameterExpression, sourceProperty);
                    // Two different class types are mapped member by member into a new nested
                    // object instead of being assigned. A null source object gives a null target.
                    if (item.PropertyType.IsClass && sourceProperty.PropertyType.IsClass && item.PropertyType != sourceProperty.PropertyType)
                    {
                        // A property whose type is the target type itself, or one of the target
                        // types being built around it, is skipped, which stops endless recursion
                        // on self-referencing and mutually referencing types.
                        if (!building.Contains(item.PropertyType))
                        {
                            var memberInit = GetExpression(property, sourceProperty.PropertyType, item.PropertyType, building);
                            memberBindingList.Add(Expression.Bind(item, Expression.Condition(Expression.ReferenceEqual(property, Expression.Constant(null)), Expression.Constant(null, item.PropertyType), memberInit)));
                        }
                    }
                    else
                    {
                        // Otherwise only an exact type match is copied. An int source and a long
                        // target, or int and int?, are left unset. Same-type class values, strings
                        // included, are copied as references.
                        if (item.PropertyType == sourceProperty.PropertyType)
                        {
                            memberBindingList.Add(Expression.Bind(item, property));
                        }
                    }
                }
            }
            // The target is built with its parameterless constructor and then gets every binding
            // collected above.
            var memberInitExpression = Expression.MemberInit(Expression.New(targetType), memberBindingList);
            return memberInitExpression;
        }
    }
}
