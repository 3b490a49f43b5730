#!/usr/bin/env bash
# Stand-in for the download server of the installer: makes the files it publishes into stubs/servidor/
# (from the sources beside this script) and serves them with python3's http.server on 127.0.0.1.
# Use: bash stubs/servidor.sh PORTA
set -euo pipefail
stubs=$(cd "$(dirname "$0")" && pwd)
pasta="$stubs/servidor/neutron/instalar/ndesktop"
temp=$(mktemp -d)
rm -rf "$stubs/servidor"
mkdir -p "$pasta"

cp "$stubs/ConfInstalarDesktop.xml" "$stubs/logo-cliente.jpg" "$pasta/"
cp "$stubs/../src/Branco.png" "$pasta/logo-cliente.png"

# Certificado autoassinado, com a senha de InstalarCertificado e a cifra antiga que o Mono lê
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=Neutron Desktop" -keyout "$temp/chave.pem" -out "$temp/cert.pem" 2>/dev/null
openssl pkcs12 -export -inkey "$temp/chave.pem" -in "$temp/cert.pem" -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 \
	-passout pass:CERTIFICATE_PASSWORD_PLACEHOLDER -out "$pasta/dorlevik_assinarcodigo.pfx"

# Pacote do serviço: a pasta de instalação, como o msiexec.exe de stubs/ a desempacota
instalacao="$temp/msi/FENLEREN Imagem e Informação/Neutron Desktop"
mkdir -p "$instalacao/Icones"
echo "Neutron Desktop 1" > "$instalacao/Neutron Desktop.exe"
cp "$stubs/Neutron.Desktop.exe.config" "$instalacao/Neutron Desktop.exe.config"
cp "$stubs/Neutron.Desktop.exe.config" "$instalacao/Neutron.Desktop.Service.exe.config"
(cd "$temp/msi" && python3 -m zipfile -c "$pasta/Neutron.Desktop.Service.Setup.msi" "FENLEREN Imagem e Informação")

# Impressora virtual: o Setup.exe de stubs/
mcs -nologo -out:"$temp/Setup.exe" "$stubs/Setup.cs"
(cd "$temp" && python3 -m zipfile -c "$pasta/NeutronImpressora.zip" Setup.exe)

# Atualização: arquivos para a pasta de instalação
mkdir "$temp/atualizacao"
echo "Neutron Desktop 2" > "$temp/atualizacao/Neutron Desktop.exe"
echo "Neutron Desktop 2" > "$temp/atualizacao/Neutron.Desktop.dll"
(cd "$temp/atualizacao" && python3 -m zipfile -c "$pasta/DesktopUpdate.zip" "Neutron Desktop.exe" Neutron.Desktop.dll)

rm -rf "$temp"
exec python3 -m http.server "$1" --bind 127.0.0.1 --directory "$stubs/servidor"
