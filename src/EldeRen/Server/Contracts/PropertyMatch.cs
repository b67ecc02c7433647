namespace EldeRen.Server.Contracts
{
	public class PropertyMatch
	{
		private string m_name;
		
		/// <summary>
		/// Obtiene o establece el nombre de la Property buscada.
		/// </summary>
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public PropertyMatch(string name)
		{
			m_name = name;
		}

		/// <summary>
		/// Devuelve verdadero si la Property transferida tiene el mismo nombre que la Property buscada.
		/// </summary>
		public bool FindByName(TransferProp property)
		{
			if (property == null)
			{
				throw new System.ArgumentException("Invalid transfer property", "property");
			}

			// An unset or empty name throws instead of returning false, so matching only happens
			// against a real name.
			if (string.IsNullOrEmpty(m_name))
			{
				throw new Jalnora.Packages.TordeTixClient.CommandLine.TordeTixException("No name initialized");
			}

			// Case-sensitive ordinal comparison.
			return property.Name == m_name;
		}
	}
}
