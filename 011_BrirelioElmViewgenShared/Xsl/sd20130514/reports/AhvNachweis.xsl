<?xml version="1.0" encoding="UTF-8"?>
<!-- AHV proof of insurance (Versicherungsnachweis): one page for each person that carries one, in a declaration or in the
     AHV result of one (there the person's particulars stand inside the proof). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format">
  <xsl:import href="page-attributes.xsl"/>
  <xsl:import href="text-attributes.xsl"/>
  <xsl:import href="Common.xsl"/>
  <xsl:output method="xml" encoding="UTF-8"/>

  <xsl:param name="ahvLogo"/>
  <!-- This report has no messages file: its texts stand below. -->
  <xsl:variable name="messages" select="/.."/>

  <xsl:template name="label">
    <xsl:param name="de"/>
    <xsl:param name="fr"/>
    <xsl:param name="it"/>
    <xsl:choose>
      <xsl:when test="$language = 'fr'"><xsl:value-of select="$fr"/></xsl:when>
      <xsl:when test="$language = 'it'"><xsl:value-of select="$it"/></xsl:when>
      <xsl:otherwise><xsl:value-of select="$de"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template name="row">
    <xsl:param name="label"/>
    <xsl:param name="value"/>
    <fo:table-row>
      <fo:table-cell xsl:use-attribute-sets="cell"><fo:block font-weight="bold"><xsl:value-of select="$label"/></fo:block></fo:table-cell>
      <fo:table-cell xsl:use-attribute-sets="cell"><fo:block><xsl:value-of select="$value"/></fo:block></fo:table-cell>
    </fo:table-row>
  </xsl:template>

  <xsl:template match="/">
    <fo:root>
      <xsl:call-template name="layout-master-set"/>
      <xsl:apply-templates select="//*[local-name() = 'Person'][*[local-name() = 'ProofOfInsurance']]"/>
    </fo:root>
  </xsl:template>

  <xsl:template match="*[local-name() = 'Person']">
    <xsl:variable name="particulars" select=".//*[local-name() = 'Particulars']"/>
    <fo:page-sequence master-reference="A4">
      <xsl:call-template name="footer"/>
      <fo:flow flow-name="xsl-region-body" xsl:use-attribute-sets="text">
        <fo:block space-after="8mm"><fo:external-graphic src="url('{$ahvLogo}')" content-height="1.5cm"/></fo:block>
        <fo:block xsl:use-attribute-sets="title">
          <xsl:call-template name="label">
            <xsl:with-param name="de" select="'AHV-Versicherungsnachweis'"/>
            <xsl:with-param name="fr" select="&quot;Certificat d'assurance AVS&quot;"/>
            <xsl:with-param name="it" select="&quot;Certificato d'assicurazione AVS&quot;"/>
          </xsl:call-template>
        </fo:block>
        <xsl:call-template name="company"/>
        <fo:table table-layout="fixed" width="100%">
          <fo:table-column column-width="5cm"/>
          <fo:table-column column-width="12cm"/>
          <fo:table-body>
            <xsl:call-template name="row">
              <xsl:with-param name="label"><xsl:call-template name="label"><xsl:with-param name="de" select="'AHV-Nummer'"/><xsl:with-param name="fr" select="'Numéro AVS'"/><xsl:with-param name="it" select="'Numero AVS'"/></xsl:call-template></xsl:with-param>
              <xsl:with-param name="value"><xsl:call-template name="insurance-number"/></xsl:with-param>
            </xsl:call-template>
            <xsl:call-template name="row">
              <xsl:with-param name="label"><xsl:call-template name="label"><xsl:with-param name="de" select="'Name, Vorname'"/><xsl:with-param name="fr" select="'Nom, prénom'"/><xsl:with-param name="it" select="'Cognome, nome'"/></xsl:call-template></xsl:with-param>
              <xsl:with-param name="value"><xsl:call-template name="person-name"/></xsl:with-param>
            </xsl:call-template>
            <xsl:call-template name="row">
              <xsl:with-param name="label"><xsl:call-template name="label"><xsl:with-param name="de" select="'Geburtsdatum'"/><xsl:with-param name="fr" select="'Date de naissance'"/><xsl:with-param name="it" select="'Data di nascita'"/></xsl:call-template></xsl:with-param>
              <xsl:with-param name="value"><xsl:call-template name="date"><xsl:with-param name="date" select="$particulars/*[local-name() = 'DateOfBirth']"/></xsl:call-template></xsl:with-param>
            </xsl:call-template>
            <xsl:call-template name="row">
              <xsl:with-param name="label"><xsl:call-template name="label"><xsl:with-param name="de" select="'Eintritt'"/><xsl:with-param name="fr" select="'Entrée'"/><xsl:with-param name="it" select="'Entrata'"/></xsl:call-template></xsl:with-param>
              <xsl:with-param name="value"><xsl:call-template name="date"><xsl:with-param name="date" select="*[local-name() = 'ProofOfInsurance']/*[local-name() = 'EntryDate']"/></xsl:call-template></xsl:with-param>
            </xsl:call-template>
          </fo:table-body>
        </fo:table>
        <fo:block space-before="10mm">
          <xsl:call-template name="label">
            <xsl:with-param name="de" select="'Die Person ist bei der AHV versichert.'"/>
            <xsl:with-param name="fr" select="&quot;La personne est assurée auprès de l'AVS.&quot;"/>
            <xsl:with-param name="it" select="&quot;La persona è assicurata presso l'AVS.&quot;"/>
          </xsl:call-template>
        </fo:block>
      </fo:flow>
    </fo:page-sequence>
  </xsl:template>
</xsl:stylesheet>
