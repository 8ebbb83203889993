/*
 * Defines the save data and its helpers. 游戏数据 is the object graph written with BinaryFormatter: a
 * launch count, a play time and five character slots. 玩家数据 is one character, whose constructor
 * fills default stats and marks the slot free. 外卖订单 is an order kept only in memory, as it lacks
 * [Serializable]. 数据处理 writes and reads the save file and turns order states and second counts
 * into display text.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace 游戏数据空间
{
    [Serializable]
    public class 游戏数据
    {
        public int 游戏次数;
        public float 游戏时间;
        /// <summary>
        /// All five slots exist from the start, so every index can be read; a free slot is one
        /// whose uid is a single space.
        /// </summary>
        public 玩家数据[] 玩家= new 玩家数据[]
                {
                    
                    new 玩家数据(),
                    new 玩家数据(),
                    new 玩家数据(),
                    new 玩家数据(),
                    new 玩家数据()
                    
                };
    }
    
    [Serializable]
    public class 玩家数据
    {
        public string 玩家uid;
        public string 创建时间;
        public string 上次游戏时间;
        public int 等级;
        public int 年龄;
        public float 存款;
        public float 准时率;
        public int 订单数量;
        public int 超时订单;
        
        public float 耐力;
        public float 速度;
        public float 精力;
        public float 健康度;
        public int 接单上限;
        
        public List<string> 用户评价=new List<string>();
        
        public 玩家数据()
        {
        玩家uid=" ";
        创建时间=System.DateTime.Now.ToString("yyyy-M-d h:m");
        上次游戏时间=System.DateTime.Now.ToString("yyyy-M-d h:m");
        年龄=22;
        存款=10f;
        准时率=1f;
        订单数量=0;
        耐力=10;
        速度=1;
        精力=10;
        健康度=100;
        等级=0;
        // Default cap of 3; 入职场景 sets 20 for the characters it creates.
        接单上限=3;
        }
        
        public int int10000;
        public int int10001;
        public int int10002;
        public int int10003;
        public int int10004;
        public int int10005;
        public int int10006;
        public int int10007;
        public float float10000;
        public float float10001;
        public float float10002;
        public float float10003;
        public float float10004;
        public float float10005;
        public float float10006;
        public float float10007;
        public string string10000;
        public string string10001;
        public string string10002;
        public string string10003;
        public string string10004;
        public string string10005;
        public string string10006;
        public string string10007;

    }

    public class 外卖订单
    {
        public int 订单状态;//0待抢单,1待取餐,2待送餐,3已送达
        public Vector2 取餐地址;
        public float 取餐距离;
        public Vector2 送餐地址;
        public float 配送距离;
        public float 配送时间;
        public float 配送奖励;
    }
    
    public class 收支模板 
    {
        
    }
    public static class 数据处理
    {
        /// <summary>
        /// Used only when reading: any serialized type whose full name is not listed makes
        /// deserialization throw SerializationException. The assembly name is ignored.
        /// </summary>
        private sealed class 存档类型限制 : SerializationBinder
        {
            private static readonly Type[] 允许类型 =
            {
                typeof(游戏数据),
                typeof(玩家数据),
                typeof(玩家数据[]),
                typeof(List<string>),
                typeof(string[])
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type 类型 in 允许类型)
                {
                    if (类型.FullName == typeName)
                    {
                        return 类型;
                    }
                }

                throw new SerializationException("存档包含不允许的类型:" + typeName);
            }
        }

        public static void 数据序列化_方法(string 地址,游戏数据 数据 )
        {
            BinaryFormatter bf = new BinaryFormatter();

            // FileMode.Open throws if the file does not exist, so callers create it first.
            FileStream file = new FileStream(地址,FileMode.Open);

            bf.Serialize(file,数据 );

            file.Close();

            
         }
         
        public static void 数据反序列化_方法(string 地址 )
        {
            
            BinaryFormatter bf = new BinaryFormatter();

            bf.Binder = new 存档类型限制();

            FileStream file = new FileStream(地址,FileMode.Open);

            // The as cast yields null when the stream holds some other type.
            游戏管理器.单例.游戏= bf.Deserialize(file) as 游戏数据;

            file.Close();

         }
         
         
        /// <summary>
        /// Unknown state values give an empty string.
        /// </summary>
        public static string 订单状态转文本(int 状态)
        {
            string 状态文本="";
            switch (状态)
            {
                case 0:
                    状态文本="待抢单";
                    break;
                case 1:
                    状态文本="待取餐";
                    break;
                case 2:
                    状态文本="待送餐";
                    break;
                case 3:
                    状态文本="订单完成";
                    break;
                default:
                    break;
            }

            return 状态文本 ;
        }
        
        /// <summary>
        /// Whole seconds only, and hours are not wrapped at 24: 3725.9 gives 01:02:05 and 90000
        /// gives 25:00:00.
        /// </summary>
        public static string 秒数转时间文本(float 秒数)
        {
            int 时=(int)秒数/3600;
            int 分=(int)秒数%3600/60;
            int 秒=(int)秒数%3600%60;

            return 时.ToString("00")+":"+分.ToString("00")+":"+秒.ToString("00");  
        }
        
    }
}
