// Token: 0x02000096 RID: 150
public delegate bool RefPredicate<T>(IPayloadVerifier verifier, in T value);
