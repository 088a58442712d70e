// THROWAWAY placeholder for the build until the real class lands; deleted then.
public class Play800Interaction {
	public static Play800Interaction getInstance() { return null; }
	public void Init() {} public void Login() {} public void Logout() {} public void Reg() {} public void Recharge() {} public void SetBuyPayAdapter() {}
}
