# Stand-in for the Azure PowerShell cmdlets the key vault scripts call (Az.Accounts, Az.KeyVault).
# Azure cannot be reached here: sign-in always succeeds locally, a vault is a folder and a secret a
# file in the folder that ELT_KEYVAULT_DIR names (default: ~/.elt-keyvault).

function Get-VaultStore {
    $store = if ($env:ELT_KEYVAULT_DIR) { $env:ELT_KEYVAULT_DIR } else { Join-Path $HOME '.elt-keyvault' }
    New-Item -ItemType Directory -Force -Path $store | Out-Null
    $store
}

function Connect-AzAccount {
    $context = [pscustomobject]@{ Account = [Environment]::UserName; Tenant = 'local' }
    $context | ConvertTo-Json | Set-Content (Join-Path (Get-VaultStore) '.context')
    $context
}

function Get-AzContext {
    $file = Join-Path (Get-VaultStore) '.context'
    if (Test-Path $file) { Get-Content $file -Raw | ConvertFrom-Json }
}

function Get-AzKeyVault {
    param([string]$VaultName)
    Get-ChildItem -Directory (Get-VaultStore) | Where-Object { -not $VaultName -or $_.Name -eq $VaultName } |
        ForEach-Object { [pscustomobject]@{ VaultName = $_.Name } }
}

function Get-VaultFolder([string]$VaultName) {
    $folder = Join-Path (Get-VaultStore) $VaultName
    if (-not $VaultName -or -not (Test-Path $folder -PathType Container)) { throw "Vault '$VaultName' was not found." }
    $folder
}

function Get-AzKeyVaultSecret {
    param([string]$VaultName, [string]$Name, [switch]$AsPlainText)
    $folder = Get-VaultFolder $VaultName
    $secrets = Get-ChildItem -File $folder | Where-Object { -not $Name -or $_.Name -eq $Name } |
        ForEach-Object { Get-Content $_.FullName -Raw | ConvertFrom-Json }
    if ($Name -and -not $secrets) { throw "Secret '$Name' was not found in vault '$VaultName'." }
    if ($AsPlainText) { $secrets | ForEach-Object Value } else { $secrets | Select-Object Name, ContentType }
}

function Set-AzKeyVaultSecret {
    param([string]$VaultName, [string]$Name, [securestring]$SecretValue, [string]$ContentType)
    $folder = Get-VaultFolder $VaultName
    $secret = [pscustomobject]@{ Name = $Name; Value = (ConvertFrom-SecureString $SecretValue -AsPlainText); ContentType = $ContentType }
    $secret | ConvertTo-Json | Set-Content (Join-Path $folder $Name)
    $secret | Select-Object Name, ContentType
}

Export-ModuleMember -Function Connect-AzAccount, Get-AzContext, Get-AzKeyVault, Get-AzKeyVaultSecret, Set-AzKeyVaultSecret
